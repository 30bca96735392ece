/*
 * Supplies cell text and colours for several virtual-mode fixture grids: a PLC-driven grid, a
 * floor temperature grid, a static DCIR grid, a tester-signal grid and a 24-row DCIR grid. Each
 * ValueNeeded handler turns the row index into a fixture index and picks that fixture's state. It
 * then switches on the column type to a small handler that writes e.Value and cell.Style. Most
 * handlers start from the offline style and move to normal or warning from a PLC bit or a stored
 * value. A final IsFixOnLine check puts the offline style back, so being off the line overrides
 * any data shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;
using Common.BTSJudgOKNG;
using static Common.Device;
using Common.Resource;
using Network;
using NwCaliUI;
using System.Collections.Generic;
using System.Linq;
using CommonCtrl;
using static Common.Resource.Resource;
using MySql.Data.MySqlClient;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {

        /// <summary>
        /// Fills one cell of the virtual fixture grid for the MELVOFEN112 line. Rows past
        /// TotalDevCount get no value. The PLC snapshot is read from the first device bound to the
        /// row's fixture, and only while the client is connected. When it is missing, every
        /// PLC-driven column below shows the offline style.
        /// </summary>
        private void dataGridViewFixtureView_MELVOFEN112ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            // The row-to-fixture mapping depends on OneZwjSomeFix; MELVOFEN112RowIndexToFixIndex
            // below has worked numbers for both modes.
            int nFix = MELVOFEN112RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[nFix];
            // nf is the row's slot inside its fixture. For example, DevCountEachFixture 2 and row
            // 5 give 5 % 2 = 1. It is passed as the index argument of several handlers below.
            var nf = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            PlcMiniCell plc = null;
            Device dev = null;
            if (Client != null && Client.Connected)
            {
                // Requires the fixture to have at least one bound device ID, because the first
                // entry of ListDevID picks the device.
                dev = Client.LookForDev(DeviceType, (ushort)fix.ListDevID[0]);
            }
            if (dev != null)
            {
                // Every PLC column of this row reads the same snapshot, taken from the fixture's
                // first device.
                plc = dev.PlcMiniCellStatus;
            }
            switch (col.ColType)
            {
                case PlcStatus.type.ZwjID:
                    OnPriralorDcr256chDevID(e);//修改卷绕机没有绑定问题
                    break;
                case PlcStatus.type.FixtureID:
                    OnPriralorDcr256chFixID(fix, e);
                    break;
                case PlcStatus.type.plcMiniCellFixOnline:
                    OnMiniCellFixOnlineCellValueNeed(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.plcMiniCellIcOrAg:
                    // An nCoolID of 0 takes the formation/cap branch rather than showing "--".
                    OnMELVOFEN112FixIcOrAg(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.plcCut_卷绕仓门是否打开:
                    OnMiniCellFixOpenOrClose(plc, cell, e);
                    break;
                case PlcStatus.type.plcCut_取料电池是否有料:
                    OnMiniCellFixHaveMaterial(plc, cell, e);
                    break;
                case PlcStatus.type.plcCut_换料信号:
                    OnMiniCellFixReq(plc, cell, e);
                    break;
                case PlcStatus.type.plcCut_卷绕仓内有料盘指示:
                    OnMELVOFEN112FixFormStatus(plc, cell, e, nf);
                    break;
                case PlcStatus.type.plcCut_上料位置是否有料盘:
                    OnMiniCellFixMove1(plc, cell, e);
                    break;
               
                case PlcStatus.type.plcCut_Arm_下切手到位:
                    OnMELVOFEN112FixMove2(plc, cell, e, nf);
                    break;
                case PlcStatus.type.plcCut_手动自动:
                    OnMiniCellFixAuto(plc, cell, e);
                    break;
                case PlcStatus.type.plcMiniCell_压棍到位信号:
                    OnMELVOFEN112FixPress(plc, cell, e, nf);
                    break;
                case PlcStatus.type.plcCut_Arm_有无料盘在仓内指示:
                    OnMELVOFEN112FixFinish(plc, cell, e, nf);
                    break;
                case PlcStatus.type.plcCut_急停状态:

                    OnMELVOFEN112EmeStop(plc, cell, e);

                    break;
                case PlcStatus.type.plcMini_压辊压力2号机:
                    // Index 1 and index 0 choose which of the snapshot's pressure readings
                    // GetPressure returns, so the two pressure columns show different slots of the
                    // same PLC.
                    OnMELVOFEN112SetPress(plc, cell, fix, e, 1);
                    break;
                case PlcStatus.type.plcMini_压辊压力1号机:
                    OnMELVOFEN112SetPress(plc, cell, fix, e, 0);
                    break;
            }
        }

        /// <summary>
        /// Shows whether the fixture is set up for formation or capacity. A positive nCoolID shows
        /// "--". Otherwise, when IsFixFormOrCap is on, the fixture's DicFixFormOrCap entry decides:
        /// CATHODE gives the formation text and any other type gives the cap text. With
        /// IsFixFormOrCap off, e.Value stays unset although the style still turns normal.
        /// </summary>
        private void OnMELVOFEN112FixIcOrAg(PlcMiniCell plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var theStyle = _styleOffline;
            if (plc != null)
            {
                theStyle = _styleNormal;

                if (nCoolID > 0)
                {
                    e.Value = @"--";
                }
                else if (_autoLine.Config.IsFixFormOrCap)
                {
                    if (_autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.CATHODE)
                    {
                        e.Value = Common.Resource.Resource.formation;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.cap;
                    }
                }
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                // This runs after the PLC branch, so an off-line fixture is greyed even when a PLC
                // snapshot is present.
                theStyle = _styleOffline;
            }

            // The style is reassigned on every call, so a cell's colour follows the latest PLC and
            // online state on each repaint.
            cell.Style = theStyle;
        }

        /// <summary>
        /// A set bit for the row's PLC slot shows the BeingFormation text as a warning. A clear bit
        /// shows the NetWorkMsg0Send4 text in normal style. With no snapshot the cell keeps the
        /// offline style and gets no value.
        /// </summary>
        private void OnMELVOFEN112FixFormStatus(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var theStyle = _styleOffline;
            var nFix = MELVOFEN112RowIndexToFixIndex(e.RowIndex);
            var fix = ListFixStatus[nFix];

            var type = PlcMiniCell.type.plcMini_电芯正在化成;

            if (plc != null)
            {
                // The slot comes from the row, not from the fixture index. With FixCountEachDev 4,
                // row 6 reads bit slot 6 % 4 = 2.
                if (plc.GetPlcStatus(type, MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.BeingFormation;
                    theStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NetWorkMsg0Send4;
                    theStyle = _styleNormal;
                }
            }


            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// A set transfer bit shows HaveTransplan as a warning, and a clear bit shows NoTransplan
        /// in normal style. The bit index is derived from the row in the same way as the other PLC
        /// columns.
        /// </summary>
        private void OnMELVOFEN112FixMove2(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var theStyle = _styleOffline;

            var type = PlcMiniCell.type.plcMini_电芯转移中标志;

            if (plc != null)
            {
                if (plc.GetPlcStatus(type, MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    theStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    theStyle = _styleNormal;
                }
            }


            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// A set press bit shows Have as a warning, and a clear bit shows Nix in normal style.
        /// </summary>
        private void OnMELVOFEN112FixPress(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var theStyle = _styleOffline;

            var type = PlcMiniCell.type.plcMini_压辊已按下信号;

            if (plc != null)
            {
                if (plc.GetPlcStatus(type, MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.Have;
                    theStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Nix;
                    theStyle = _styleNormal;
                }
            }


            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                theStyle = _styleOffline;
            }
            cell.Style = theStyle;
        }

        /// <summary>
        /// A set sensor bit shows the finish text, in warning style. A clear bit shows Unfinished
        /// in normal style.
        /// </summary>
        private void OnMELVOFEN112FixFinish(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var theStyle = _styleOffline;

            var type = PlcMiniCell.type.plcMini_上面传感器指示;

            if (plc != null)
            {
                if (plc.GetPlcStatus(type, MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.finish;
                    theStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    theStyle = _styleNormal;
                }
            }


            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                theStyle = _styleOffline;
            }
            cell.Style = theStyle;
        }

        /// <summary>
        /// 格式转换
        /// </summary>
        /// <param name="nRowIndex"></param>
        /// <returns></returns>
        private int MELVOFEN112RowIndexToFixIndex(int nRowIndex)
        {
            // Rows start at this station's first device, so the row is offset by the fixtures of
            // all devices before StartDevID. For example, StartDevID 3, FixCountEachDev 4 and row
            // 5 give 5 + 2 * 4 = 13.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return nRowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            }

            // Here several rows share one fixture. For example, DevCountEachFixture 2 and row 5
            // give 5 / 2 = 2 by integer division.
            return nRowIndex / _autoLine.Config.DevCountEachFixture;
        }

        private int MELVOFEN112RowIndexToFixIndexInPlc(int nRowIndex)
        {
            // This is the row's position among one PLC's fixtures and is used as the bit index for
            // GetPlcStatus. For example, FixCountEachDev 4 and row 6 give 2.
            return nRowIndex % _autoLine.Config.FixCountEachDev;
        }

        /// <summary>
        /// The emergency-stop bit is read the other way round from the other PLC columns. A set bit
        /// means no stop and shows NoEmeStop in normal style; a clear bit shows EmeStop as a
        /// warning.
        /// </summary>
        private void OnMELVOFEN112EmeStop(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            var theStyle = _styleOffline;
            var type = PlcMiniCell.type.plcMini_急停;
            if (plc != null)
            {
                if (plc.GetPlcStatus(type, MELVOFEN112RowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.NoEmeStop;
                    theStyle = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.EmeStop;
                    theStyle = _styleWarning;
                }
            }


            //设置偏灰
            if (!_autoLine.IsFixOnLine(MELVOFEN112RowIndexToFixIndex(e.RowIndex)))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        private void OnMELVOFEN112SetPress(PlcMiniCell plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int index)
        {
            var theStyle = _styleOffline;
            if (plc != null)
            {
                var dPress = plc.GetPressure(index);
                // GetDisplayPressStr turns the raw reading into the displayed text.
                e.Value = GetDisplayPressStr(dPress);
                theStyle = _styleNormal;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                // The greying check here maps the row with RowIndexToFixIndex.
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        private void dataGridViewFloorTemp_MELVOFEN112_MESValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // This grid is only filled when one device carries several fixtures; otherwise every
            // cell stays empty.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            if (e.ColumnIndex == colFloorID.Index)
            {
                // Floor IDs are 1-based, so row 0 shows 1.
                e.Value = e.RowIndex + 1;
                return;
            }

            //温度
            if (Client == null || !Client.Connected)
            {
                // Temperature cells stay blank while the client is missing or disconnected.
                return;
            }

            var nCol = e.ColumnIndex;
            // The column index is treated as a 1-based fixture number. A column equal to
            // TotalFixCount is still accepted; any larger column is left empty.
            if (nCol > _autoLine.Config.TotalFixCount)
            {
                return;
            }

            var ChlCfg = _autoLine.Config.GetChlConfig(nCol - 1);
            // For example, FixCountEachDev 4 and column 6 give (6 - 1) / 4 + 1 = 2, and columns 1
            // to 4 all map to unit 1.
            ushort nUnitID = (ushort)((nCol - 1) / _autoLine.Config.FixCountEachDev + 1);

            var nRow = e.RowIndex;
            // The row equal to FloorCountEachFix is one extra row past the floors. It reuses the
            // last floor's channel and shows DEng instead of CCap further down. With
            // FloorCountEachFix 8, row 8 reads channel row 7.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                nRow = e.RowIndex - 1;
            }

            // This guards the ChlCfg indexer, so rows beyond this fixture's configured channels
            // stay empty.
            if (nRow < 0 || nRow >= ChlCfg.Count)
            {
                return;
            }

            // The channel is found by the derived unit ID together with the config entry's own
            // UnitID and ChlID. An unknown or offline channel leaves the cell blank.
            var chl = _autoLine.Client.LookForChl(DeviceType, nUnitID, ChlCfg[nRow].UnitID, ChlCfg[nRow].ChlID);
            if (chl == null || !chl.IsOnline)
            {
                return;
            }

            // Only the first auxiliary channel is read, so a channel without auxiliaries shows
            // nothing.
            if (chl.ListAuxChl.Count <= 0)
            {
                return;
            }

            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                // Both temperatures are cast to short before formatting, so ToDisplayTempStr
                // receives an integer string.
                var dEng = (short)chl.ListAuxChl[0].DEng;
                var strEng = _sysConfig.SysUnit.ToDisplayTempStr(dEng.ToString(), false);

                e.Value = $"{strEng}";
            }
            else
            {
                var dCcap = (short)chl.ListAuxChl[0].CCap;
                var strCcap = _sysConfig.SysUnit.ToDisplayTempStr(dCcap.ToString(), false);

                e.Value = $"{strCcap}";
            }
        }
        #region 静态DCIR
        /// <summary>
        /// Fills the static DCIR grid. No shows row + 1, FixtureID shows the fixture's own ID, and
        /// REQ shows the device connection state. Line mode, line status and tray code go to shared
        /// handlers, and other column types stay empty.
        /// </summary>
        private void dataGridViewFixtureView_JQDcirValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            // Uses the general row mapping, not the MELVOFEN112 one.
            int nFix = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[nFix];

            Device dev = null;
            if (Client != null && Client.Connected)
            {
                // As in the MELVOFEN112 grid, the fixture's first bound device is looked up.
                dev = Client.LookForDev(DeviceType, (ushort)fix.ListDevID[0]);
            }

            if (dev != null)
            {
                var plc = dev.PlcMiniCellStatus;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.No:
                    e.Value = e.RowIndex + 1;
                    break;
                case PlcStatus.type.FixtureID:
                    e.Value = fix.FixtureID;
                    break;
                case PlcStatus.type.REQ:
                    // The REQ column uses row + 1 as the device ID, not the fixture's bound
                    // device.
                    OnJQDcirFixOnlineCellValueNeed(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.OnlineStatus:
                    OnJNDCRTraycode(fix, cell, e);
                    break;
            }
        }
        /// <summary>
        /// Marks the device whose ID is row + 1 as connected or disconnected. A disconnected device
        /// is shown as a warning with a tooltip, not in the offline style. A missing client is
        /// shown as disconnected.
        /// </summary>
        private void OnJQDcirFixOnlineCellValueNeed(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string strTip = string.Empty;
            bool bOnline = true;

            int nDevID = -1;
            Device dev = null;
            nDevID = e.RowIndex + 1;
            dev = Client?.LookForDev(DeviceType, (ushort)nDevID);
            if (dev == null || !dev.IsOnline)
            {
                bOnline = false;
                strTip = string.Format(Common.Resource.Resource.zwjOffline);
            }



            if (bOnline)
            {
                // A connected device gets the normal style and an empty tooltip, which clears any
                // earlier offline tip on repaint.
                style = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }

            cell.Style = style;
            cell.ToolTipText = strTip;
        }

        #endregion

        #region 测试机信号流程使用

        /// <summary>
        /// Fixture grid for the tester signal flow. The fixture index is derived the same way as in
        /// the MELVOFEN112 mapping. Rows that map past ListFixStatus are left empty.
        /// </summary>
        private void dataGridViewFixtureView_MLValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            int nFix;
            if (_autoLine.Config.OneZwjSomeFix)
            {
                // The bound is the number of fixtures from StartDevID onward. For example,
                // TotalFixCount 12, StartDevID 2 and FixCountEachDev 4 give 8. The test uses >, so
                // row 8 passes here and is left to the ListFixStatus.Count check below.
                if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)
                {
                    return;
                }
                // With the numbers above, row 3 maps to fixture 3 + 4 = 7.
                nFix = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            }
            else
            {
                if (e.RowIndex >= _autoLine.Config.TotalDevCount)
                {
                    return;
                }

                // Several rows share one fixture. For example, DevCountEachFixture 2 maps rows 4
                // and 5 to fixture 2.
                nFix = e.RowIndex / _autoLine.Config.DevCountEachFixture;
            }

            // This keeps ListFixStatus indexing within range whatever the config counts say.
            if (nFix >= ListFixStatus.Count)
            {
                return;
            }
            FixtureStatus fix = ListFixStatus[nFix];

            ushort nDevID;
            if (_autoLine.Config.OneZwjSomeFix)
            {
                // In this mode the device is fixture index / FixCountEachDev + 1. For example,
                // fixture 7 with FixCountEachDev 4 gives device 2.
                nDevID = (ushort)(nFix / _autoLine.Config.FixCountEachDev + 1);
            }
            else
            {
                // Otherwise each row is its own device, numbered row + 1.
                nDevID = (ushort)(e.RowIndex + 1);
            }

            switch (col.ColType)
            {
                case PlcStatus.type.No:
                    e.Value = nDevID;
                    break;
                case PlcStatus.type.FixtureID:
                    // This column shows the 1-based fixture index rather than fix.FixtureID.
                    e.Value = nFix + 1;
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
            }
        }

        /// <summary>
        /// 小能真空内阻DCIR
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="col"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureView_XNZD_DCIRValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid has a fixed 24 rows, 12 channels per fixture, whatever the config says;
                // rows 24 and up get no value.
                if (e.RowIndex >= 24)
                {
                    return;
                }

                // For example, row 13 gives fixture 13 / 12 = 1.
                int nFix = e.RowIndex / 12;
                FixtureStatus fix = ListFixStatus[nFix];
                ushort nDevID;
                // The device number follows the same two rules as the tester-signal grid. With
                // OneZwjSomeFix off it is row + 1, not the fixture.
                if (_autoLine.Config.OneZwjSomeFix)
                {
                    nDevID = (ushort)(nFix / _autoLine.Config.FixCountEachDev + 1);
                }
                else
                {
                    nDevID = (ushort)(e.RowIndex + 1);
                }

                // nFixId is the 1-based row number across both fixtures. It is the key into
                // fix.DicPlcValue and the ChlNo match for barcodes, so row 13 reads key 14 from
                // fixture 1.
                int nFixId = e.RowIndex + 1;

                switch (col.ColType)
                {
                    case PlcStatus.type.No:
                        e.Value = nDevID;
                        break;
                    case PlcStatus.type.FixtureID:
                        e.Value = nFixId;
                        break;
                    case PlcStatus.type.LineMode:
                        OnLineMode(cell, fix, e);
                        break;
                    case PlcStatus.type.LineStatus:
                        OnLineStatus(cell, fix, e);
                        break;
                    case PlcStatus.type.PlcReq1:
                        // The request, charge, discharge, IR and PlcReq columns share a handler
                        // that shows the stored value as a string. The DCIR columns below receive
                        // the raw value instead.
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.PlcReq1, nFixId);
                        break;
                    case PlcStatus.type.PlcReq2:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.PlcReq2, nFixId);
                        break;
                    case PlcStatus.type.PlcReq3:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.PlcReq3, nFixId);
                        break;
                    case PlcStatus.type.ChgReq1:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.ChgReq1, nFixId);
                        break;
                    case PlcStatus.type.ChgReq2:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.ChgReq2, nFixId);
                        break;
                    case PlcStatus.type.ChgReq3:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.ChgReq3, nFixId);
                        break;
                    case PlcStatus.type.DchgReq1:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.DchgReq1, nFixId);
                        break;
                    case PlcStatus.type.DchgReq2:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.DchgReq2, nFixId);
                        break;
                    case PlcStatus.type.DchgReq3:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.DchgReq3, nFixId);
                        break;
                    case PlcStatus.type.IR1:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.IR1, nFixId);
                        break;
                    case PlcStatus.type.IR2:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.IR2, nFixId);
                        break;
                    case PlcStatus.type.IR3:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.IR3, nFixId);
                        break;
                    case PlcStatus.type.BarCode:
                        OnXNZD_BarCode(cell, fix, e, PlcStatus.type.BarCode, nFixId);
                        break;
                    case PlcStatus.type.PlcReq:
                        OnXNZD_DCR_VPlcReqClose(cell, fix, e, PlcStatus.type.PlcReq, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_Req:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_Req, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_CHG_V:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_CHG_V, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_CHG_I:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_CHG_I, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_DCHG_V:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_DCHG_V, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_DCHG_I:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_DCHG_I, nFixId);
                        break;
                    case PlcStatus.type.ImaxDCIR_Result:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.ImaxDCIR_Result, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_Req:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_Req, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_V1:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_V1, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_I1:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_I1, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_V2:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_V2, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_I2:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_I2, nFixId);
                        break;
                    case PlcStatus.type.I5minDCIR_Result:
                        OnXNZD_DCR_DCIRPlcReqClose(cell, fix, e, PlcStatus.type.I5minDCIR_Result, nFixId);
                        break;
                    case PlcStatus.type.节拍不合格:
                        // The three columns from here on each have their own handler, but all of
                        // them use the same DicPlcValue lookup and styling.
                        OnXNZD_DCR_ExtremeTempPlcReqClose(cell, fix, e, PlcStatus.type.节拍不合格, nFixId);
                        break;
                    case PlcStatus.type.上下限DCIR:
                        OnXNZD_DCR_ExtremeDCIRPlcReqClose(cell, fix, e, PlcStatus.type.上下限DCIR, nFixId);
                        break;
                    case PlcStatus.type.DCIR离散测试:
                        OnXNZD_DiscreteDCIRDCIRPlcReqClose(cell, fix, e, PlcStatus.type.DCIR离散测试, nFixId);
                        break;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so errors such as an index
                // past ListFixStatus reach the grid's caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// VPlc请求关闭
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_DCR_VPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            // DicPlcValue maps the channel number to a per-type pair. Item1 is the value, and
            // Item2 picks the normal style when true or the warning style when false. A missing
            // channel entry or a missing type shows 0 as a warning.
            var theStyle = _styleOffline;
            if (fix.DicPlcValue != null && fix.DicPlcValue.ContainsKey(nFix))
            {
                if (fix.DicPlcValue[nFix].ContainsKey(type))
                {
                    if (fix.DicPlcValue[nFix][type].Item2)
                    {
                        e.Value = fix.DicPlcValue[nFix][type].Item1.ToString();
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        e.Value = fix.DicPlcValue[nFix][type].Item1.ToString();
                        theStyle = _styleWarning;
                    }

                }
                else
                {
                    e.Value = 0;
                    theStyle = _styleWarning;
                }
            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                // The online check uses fixture index 0 for every row, so all rows of this grid
                // grey out together.
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// BarCode
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_BarCode(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            var theStyle = _styleOffline;
            // The barcode comes from the first test result whose ChlNo equals nFix. If barcodes
            // exist but no result matches, e.Value stays unset and the style stays offline. If
            // there are no barcodes at all, the cell shows 0 as a warning.
            if (fix.ListBarcode != null && fix.ListBarcode.Count > 0)
            {
                IEnumerable<FormationResult> filteredValues = fix.ListTestResult.Where(
                     table => table.ChlNo == nFix);
                List<FormationResult> chlResults = filteredValues.ToList();
                if (chlResults != null && chlResults.Count != 0)
                {
                    e.Value = chlResults[0].strBarcode;
                    // The colour is normal only when the first matching result equals the
                    // configured OK judgement; any other result is a warning.
                    if (filteredValues.ToList()[0].TestResult == _autoLine.Config.DicJudgResults[BTSJudgOKNGResult.type.OK])
                    {
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        theStyle = _styleWarning;
                    }
                }

            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }
            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                // Greying applies on top of the barcode result, using fixture index 0 as in the
                // other handlers of this grid.
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// VPlc请求关闭
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_DCR_DCIRPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            // The lookup and styling match OnXNZD_DCR_VPlcReqClose, except that e.Value receives
            // Item1 itself rather than its string.
            var theStyle = _styleOffline;
            if (fix.DicPlcValue != null && fix.DicPlcValue.ContainsKey(nFix))
            {
                if (fix.DicPlcValue[nFix].ContainsKey(type))
                {
                    e.Value = fix.DicPlcValue[nFix][type].Item1;
                    if (fix.DicPlcValue[nFix][type].Item2)
                    {
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        theStyle = _styleWarning;
                    }

                }
                else
                {
                    e.Value = 0;
                    theStyle = _styleWarning;
                }
            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// DCIR_节拍不合格
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_DCR_ExtremeTempPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            // Same lookup, raw value and styling as OnXNZD_DCR_DCIRPlcReqClose; only the column
            // type passed in differs.
            var theStyle = _styleOffline;
            if (fix.DicPlcValue != null && fix.DicPlcValue.ContainsKey(nFix))
            {
                if (fix.DicPlcValue[nFix].ContainsKey(type))
                {
                    e.Value = fix.DicPlcValue[nFix][type].Item1;
                    if (fix.DicPlcValue[nFix][type].Item2)
                    {
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        theStyle = _styleWarning;
                    }

                }
                else
                {
                    e.Value = 0;
                    theStyle = _styleWarning;
                }
            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// DCIR_上下限
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_DCR_ExtremeDCIRPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            // This is the same pattern again for the DCIR upper/lower limit column. A missing
            // entry shows 0 as a warning.
            var theStyle = _styleOffline;
            if (fix.DicPlcValue != null && fix.DicPlcValue.ContainsKey(nFix))
            {
                if (fix.DicPlcValue[nFix].ContainsKey(type))
                {
                    e.Value = fix.DicPlcValue[nFix][type].Item1;
                    if (fix.DicPlcValue[nFix][type].Item2)
                    {
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        theStyle = _styleWarning;
                    }

                }
                else
                {
                    e.Value = 0;
                    theStyle = _styleWarning;
                }
            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }

        /// <summary>
        /// DCIR离散测试
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnXNZD_DiscreteDCIRDCIRPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type, int nFix)
        {
            // This is the same pattern for the discrete DCIR column. Item2 alone decides between
            // normal and warning style before the fixture-0 greying.
            var theStyle = _styleOffline;
            if (fix.DicPlcValue != null && fix.DicPlcValue.ContainsKey(nFix))
            {
                if (fix.DicPlcValue[nFix].ContainsKey(type))
                {
                    e.Value = fix.DicPlcValue[nFix][type].Item1;
                    if (fix.DicPlcValue[nFix][type].Item2)
                    {
                        theStyle = _styleNormal;
                    }
                    else
                    {
                        theStyle = _styleWarning;
                    }

                }
                else
                {
                    e.Value = 0;
                    theStyle = _styleWarning;
                }
            }
            else
            {
                e.Value = 0;
                theStyle = _styleWarning;
            }

            //设置偏灰
            if (!_autoLine.IsFixOnLine(0))
            {
                theStyle = _styleOffline;
            }

            cell.Style = theStyle;
        }



        #endregion
    }
}
