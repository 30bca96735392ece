/*
 * Fills, on demand, each cell of the HX4_DCR fixture grid, with one row per fixture and one column
 * per PLC status field. The dispatcher resolves the row's FixtureStatus and the device that
 * fixture belongs to, and lets the auto line update that status. It then hands the cell to one
 * per-column renderer. Most renderers read one integer code from the fixture's DicPlcStatus
 * dictionary, turn it into a resource text and pick the normal or warning style. All of them share
 * one rule: a missing key or an unmapped code leaves the value unset with the offline style, and
 * an offline PLC forces the offline style over whatever value was chosen.
 */
using AutoLine;
using Common;
using Common.Resource;
using Network;
using Newtonsoft.Json;
using Proto;
using Regedit;
using System;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Forms;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// 展示HX4_DCR机台信息
        /// </summary>
        void dataGridViewFixtureView_HX4_DCRValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Nothing is filled unless Config.OneZwjSomeFix is true; the cell then gets neither a
            // value nor a style from this method.
            if (_autoLine.Config.OneZwjSomeFix == false)
            {
                return;
            }
            // Rows at or beyond TotalFixCount have no fixture behind them, so they return before
            // ListFixStatus is indexed; with 8 fixtures, row 8 stops here.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }
            // The grid row index is used directly as the index into ListFixStatus, so row 0 is the
            // first fixture.
            int i = e.RowIndex;
            FixtureStatus fix = this.ListFixStatus[i];
            Device dev = null;
            // Integer division groups consecutive rows onto one 1-based device id. With
            // FixCountEachDev = 4, rows 0 to 3 give 0 + 1 = 1 and row 5 gives 5 / 4 + 1 = 2.
            // FixCountEachDev must be positive because it is the divisor.
            UInt16 devid = (UInt16)(i / _autoLine.Config.FixCountEachDev + 1);
            // The device is looked up only while the client exists and is connected; otherwise dev
            // stays null and is still passed on below.
            if (this.Client != null && this.Client.Connected)
            {
                dev = this.Client.LookForDev(this.DeviceType, devid);
            }
            // Runs on every cell request, before the column switch, so each renderer reads the
            // fixture status as left by this call.
            _autoLine.SetCellStatus(fix, dev);
            // A column type not listed here leaves e.Value unset and the cell style unchanged.
            switch (col.ColType)
            {
                case PlcStatus.type.FIX_INDEX:
                    // Shows the device id computed above, so every row of the same device shows
                    // the same number.
                    e.Value = devid;
                    break;
                case PlcStatus.type.FIXTURE_ID:
                    // The 1-based row position, not the FixtureStatus.FixtureID value.
                    e.Value = i + 1;
                    break;
                case PlcStatus.type.PLCOnline:
                    OnPLCConnectStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCR_LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCR_mylineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRScanCodeReq:
                    OnHX4_DCRScanCodeReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRScanCodeResult:
                    OnHX4_DCRScanCodeResult(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRReq:
                    OnHX4_DCRReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRAuto:
                    OnHX4_DCRAuto(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRTrayType:
                    OnHX4_DCRTrayType(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRTrayStatus:
                    OnHX4_DCRTrayStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRRolLineStatus:
                    OnHX4_DCRRolLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRProcessStatus:
                    OnHX4_DCRProcessStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRFinish:
                    OnHX4_DCRFinish(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRAlarmStatus:
                    OnHX4_DCRAlarmStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRRetestReq:
                    OnHX4_DCRRetestReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRLoction:
                    OnHX4_DCRLoction(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo1:
                    // The four channel barcode-number columns share one renderer, which is told
                    // which dictionary key to read.
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo1);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo2:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo2);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo3:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo3);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo4:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo4);
                    break;
                case PlcStatus.type.HX4_DCRPlcHeartBeat:
                    OnHX4_DCRPlcHeartBeat(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcBarcodeBind:
                    OnHX4_DCRPlcBarcodeBind(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcNeedleBedClose:
                    OnHX4_DCRPlcNeedleBedClose(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcPowerStatus:
                    OnHX4_DCRPlcPowerStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcPowerWorking:
                    OnHX4_DCRPlcPowerWorking(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcTrayLoc:
                    OnHX4_DCRPlcTrayLoc(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcBedStatus:
                    OnHX4_DCRPlcBedStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcReqClose:
                    OnHX4_DCRPlcReqClose(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcCellInfo:
                    OnHX4_DCRPlcCellInfo(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcFormCabinetStatus:
                    OnHX4_DCRPlcFormCabinetStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HZSX_TestStopStatus:
                    OnHZSX_TestStopStatus(cell, fix, e);
                    break;
                case PlcStatus.type.LibraryState:
                    OnLibraryState(cell, fix, e);
                    break;
            }
        }
        /// <summary>
        /// PLC是否连接
        /// </summary>
        private void OnPLCConnectStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // This column reads only the PLCOnline flag and not DicPlcStatus, so it is filled even
            // before any status code has been stored.
            DataGridViewCellStyle style;
            string tip = string.Empty;
            if (fix.PLCOnline)
            {
                style = this._styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                style = this._styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = style;
            // tip is never changed from empty, so each refresh clears any tooltip the cell had.
            cell.ToolTipText = tip;
        }

        /// <summary>
        /// Code 0 shows the neutral text in the normal style; any nonzero code counts as a pending
        /// scan request and uses the warning style.
        /// </summary>
        private void OnHX4_DCRScanCodeReq(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Offline is the fallback style: it stays when the key is absent, and in that case
            // e.Value is never assigned.
            DataGridViewCellStyle style = this._styleOffline;
            // The indexer is read only after ContainsKey succeeds, so a fixture with no stored
            // code cannot raise a missing-key error here.
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRScanCodeReq))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeReq] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else 
                {
                    e.Value = Resource.reqScan;
                    style = this._styleWarning;
                }
            }
            // Applied last, so a disconnected PLC shows the offline style even though the text
            // still comes from the last stored code.
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Codes 0 and 1 use the normal style and 2 the warning style; any other code sets no value
        /// and keeps the offline style.
        /// </summary>
        private void OnHX4_DCRScanCodeResult(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRScanCodeResult))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult])
                {
                    e.Value = Resource.scanOK;
                    style = this._styleNormal;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult])
                {
                    e.Value = Resource.scanNG;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Same shape as the scan-request column: 0 means no request in the normal style, any other
        /// value a request in the warning style.
        /// </summary>
        private void OnHX4_DCRReq(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRReq))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRReq] == 0)
                {
                    e.Value = Resource.NoRequest;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.HaveRequest;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Codes 0 to 5 are mapped, and every nonzero code, the auto state included, uses the
        /// warning style. Code 3 gives autoState with the warning style; code 6 leaves the cell
        /// without a value in the offline style.
        /// </summary>
        private void OnHX4_DCRAuto(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRAuto))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto])
                {
                    e.Value = Resource.manualState;
                    style = this._styleWarning;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto])
                {
                    e.Value = Resource.returnZero;
                    style = this._styleWarning;
                }
                else if (3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto])
                {
                    e.Value = Resource.autoState;
                    style = this._styleWarning;
                }
                else if (4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto])
                {
                    e.Value = Resource.AlarmStatus;
                    style = this._styleWarning;
                }
                else if (5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAuto])
                {
                    e.Value = Resource.waitState;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Codes 1 to 4 each choose a tray letter and its layout text, both filled into the
        /// Resource2.tray format string; every mapped code uses the normal style.
        /// </summary>
        private void OnHX4_DCRTrayType(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRTrayType))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    // The first format argument is the tray letter, the second its layout, written
                    // inside full-width parentheses.
                    e.Value = string.Format(Resource2.tray, "A", "（3*8）");
                    style = this._styleNormal;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = string.Format(Resource2.tray, "B", "（2*8）");
                    style = this._styleNormal;
                }
                else if (3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = string.Format(Resource2.tray, "C", "（2*10）");
                    style = this._styleNormal;
                }
                else if (4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = string.Format(Resource2.tray, "D", "（2*12）");
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 0 (no tray) uses the normal style; codes 1 and 2 both describe a tray being present
        /// and use the warning style.
        /// </summary>
        private void OnHX4_DCRTrayStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRTrayStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus] == 0)
                {
                    e.Value = Resource.NoTray;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus])
                {
                    e.Value = Resource.RollerHasTray;
                    style = this._styleWarning;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus])
                {
                    e.Value = Resource.trayOnLocation;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 0 (stopped) uses the normal style; 1 and 2, the two running directions, use the
        /// warning style.
        /// </summary>
        private void OnHX4_DCRRolLineStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRRolLineStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus] == 0)
                {
                    e.Value = Resource.stop;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus])
                {
                    e.Value = Resource.Forward;
                    style = this._styleWarning;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus])
                {
                    e.Value = Resource.Reverse;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Codes 0 to 6 name the process steps in order, all in the normal style, so this column
        /// never shows the warning style. A code above 6 sets no value and keeps the offline style.
        /// </summary>
        private void OnHX4_DCRProcessStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRProcessStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus] == 0)
                {
                    e.Value = Resource.stop;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.trayEntry;
                    style = this._styleNormal;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.trayReady;
                    style = this._styleNormal;
                }
                else if (3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.trayScan;
                    style = this._styleNormal;
                }
                else if (4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.trayPositioning;
                    style = this._styleNormal;
                }
                else if (5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.dischargeTest;
                    style = this._styleNormal;
                }
                else if (6 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = Resource.trayDelivery;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }

            cell.Style = style;
        }
        /// <summary>
        /// Only 0 and 1 are mapped, both in the normal style.
        /// </summary>
        private void OnHX4_DCRFinish(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRFinish))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRFinish] == 0)
                {
                    e.Value = Resource.Unfinished;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRFinish])
                {
                    e.Value = Resource.FinishedTest;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }

            cell.Style = style;
        }
        /// <summary>
        /// Code 0 means no alarm in the normal style; codes 1 to 5 each choose one alarm text with
        /// the warning style.
        /// </summary>
        private void OnHX4_DCRAlarmStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRAlarmStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = Resource.CylSensorAlarm;
                    style = this._styleWarning;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = Resource.servoAxisAlarm;
                    style = this._styleWarning;
                }
                else if (3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = Resource.SecDoorAlarm;
                    style = this._styleWarning;
                }
                else if (4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = Resource.MotFlowAlarm;
                    style = this._styleWarning;
                }
                else if (5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = Resource.Emergstopalarm;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }

            cell.Style = style;
        }
        /// <summary>
        /// Code 1, a pending retest request, uses the warning style; code 2 uses the normal style
        /// like code 0.
        /// </summary>
        private void OnHX4_DCRRetestReq(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRRetestReq))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq])
                {
                    e.Value = Resource.reqRetest;
                    style = this._styleWarning;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq])
                {
                    e.Value = Resource.testOKRetest;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Besides 0, only code 1 has a text; both use the normal style.
        /// </summary>
        private void OnHX4_DCRLoction(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRLoction))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRLoction] == 0)
                {
                    e.Value = Resource.Nix;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRLoction])
                {
                    e.Value = Resource.currTestLastCol;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// The stored number is shown as its plain text without any mapping, and the normal style
        /// applies whenever the key exists. A stored 12 shows "12".
        /// </summary>
        private void OnHX4_DCRChBarNo(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, PlcStatus.type type)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(type))
            {
                e.Value = fix.DicPlcStatus[type].ToString();
                style = this._styleNormal;
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// The heartbeat is shown as the literal text "0" or "1", both in the normal style; any
        /// other value leaves the cell without a value in the offline style.
        /// </summary>
        private void OnHX4_DCRPlcHeartBeat(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcHeartBeat))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcHeartBeat] == 0)
                {
                    e.Value = "0";
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcHeartBeat])
                {
                    e.Value = "1";
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Here 0 is the warning case (no barcode bound) and 1 the normal case.
        /// </summary>
        private void OnHX4_DCRPlcBarcodeBind(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcBarcodeBind))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcBarcodeBind] == 0)
                {
                    e.Value = Resource.noBindBarcode;
                    style = this._styleWarning;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcBarcodeBind])
                {
                    e.Value = Resource.getBarcodeSuccess;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 1 is checked before 0; the order has no effect because the two tests cannot both
        /// hold. Code 1 uses the normal style and 0 the warning style.
        /// </summary>
        private void OnHX4_DCRPlcNeedleBedClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcNeedleBedClose))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcNeedleBedClose])
                {
                    e.Value = Resource.ProbeDownInplace;
                    style = this._styleNormal;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcNeedleBedClose] == 0)
                {
                    e.Value = Resource.ProbeNoInplace;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 1 (testing) uses the warning style and 0 (not testing) the normal style.
        /// </summary>
        private void OnHX4_DCRPlcPowerStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcPowerStatus))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcPowerStatus])
                {
                    e.Value = Resource.Testing;
                    style = this._styleWarning;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcPowerStatus] == 0)
                {
                    e.Value = Resource.NotTest;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 1 shows Resource.AlarmFloor with the warning style; 0 shows no alarm in the normal
        /// style.
        /// </summary>
        private void OnHX4_DCRPlcPowerWorking(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcPowerWorking))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcPowerWorking])
                {
                    e.Value = Resource.AlarmFloor;
                    style = this._styleWarning;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcPowerWorking] == 0)
                {
                    e.Value = Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 1 shows the tray in place in the normal style; 0 shows Resource.NetWorkMsg0Send40
        /// with the warning style.
        /// </summary>
        private void OnHX4_DCRPlcTrayLoc(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcTrayLoc))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcTrayLoc])
                {
                    e.Value = Resource.TrayInPlace;
                    style = this._styleNormal;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcTrayLoc] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send40;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Code 1 (pressed closed) uses the normal style and 0 the warning style.
        /// </summary>
        private void OnHX4_DCRPlcBedStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcBedStatus))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcBedStatus])
                {
                    e.Value = Resource.PressClose;
                    style = this._styleNormal;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcBedStatus] == 0)
                {
                    e.Value = Resource.pressNoClose;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Here a pending close request (1) uses the normal style and its absence (0) the warning
        /// style, the reverse of the scan-request and HX4_DCRReq columns.
        /// </summary>
        private void OnHX4_DCRPlcReqClose(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcReqClose))
            {
                if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcReqClose])
                {
                    e.Value = Resource.reqPressClose;
                    style = this._styleNormal;
                }
                else if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcReqClose] == 0)
                {
                    e.Value = Resource.NoRequest;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// The stored value is not mapped but compared with the fixture's own FixtureID. A fixture
        /// with FixtureID 3 and a stored 3 shows HaveSignal; a stored 0 shows NoSignal with the
        /// warning style.
        /// </summary>
        private void OnHX4_DCRPlcCellInfo(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcCellInfo))
            {
                // In the Simens_HZSX start mode the stored value is not compared;
                // HZSX_GetHaveMaterialAndCloseStatus decides. The key must still exist for this
                // branch to be reached.
                if (_autoLine.StartModee == SystemSet.StartMode.Simens_HZSX)
                {
                    if (_autoLine.HZSX_GetHaveMaterialAndCloseStatus(fix))
                    {
                        e.Value = Resource.HaveSignal;
                        style = this._styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.NoSignal;
                        style = this._styleWarning;
                    }
                }
                else if (fix.FixtureID == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcCellInfo])
                {
                    e.Value = Resource.HaveSignal;
                    style = this._styleNormal;
                }
                else
                if (fix.FixtureID != fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcCellInfo])
                {
                    e.Value = Resource.NoSignal;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }
        /// <summary>
        /// Codes 0 and 1 use the normal style; code 2 shows Resource.Mal with the warning style.
        /// </summary>
        private void OnHX4_DCRPlcFormCabinetStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRPlcFormCabinetStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcFormCabinetStatus] == 0)
                {
                    e.Value = Resource.Standby;
                    style = this._styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcFormCabinetStatus])
                {
                    e.Value = Resource.BeingFormation;
                    style = this._styleNormal;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRPlcFormCabinetStatus])
                {
                    e.Value = Resource.Mal;
                    style = this._styleWarning;
                }
            }
            if (!fix.PLCOnline) { style = this._styleOffline; }
            cell.Style = style;
        }

    }
}
