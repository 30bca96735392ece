/*
 * Context-menu handlers and UI-thread helpers for the MiniCell form, which work mostly from the
 * fixture grid selection and the configured start mode. Bed-control handlers choose a sender by
 * `_sysConfig.sysSet.StartModee` and pass a control type, a display label and an open or close
 * flag to it. Fixture-level actions use `dataGridViewFixtureStatus`, where a row index plus one is
 * the fixture ID. Callbacks that may arrive on a worker thread are marshalled to the UI thread
 * with `Invoke` or `BeginInvoke` before any window opens. `LoadChlTable` fills the
 * barcode-to-channel and channel-to-barcode maps from a CSV file.
 */
using System;
using System.Collections.Generic;
using static Common.Device;
using System.Linq;
using System.Windows.Forms;
using Network;
using Common;
using AutoLine;
using static Common.Log;
using static Common.PlcStatus;
using BTS.MiniCell352.FireAlarm1230;
using System.Net.Sockets;
using System.Net.Http;
using Newtonsoft.Json;
using NwCaliUI;
using BTS.MiniCell352.Config;
using System.Collections.Concurrent;
using static Common.Device.PlcStatus24Ch;
using static Common.PlcStatus.ConvertStatus;
using static Common.FunctionalFormula.CrossThreadAccess;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Opens low vacuum by start mode. Modes in the first group go through `SendN2BedCtrl` on
        /// the `DryingBakingVacuumPotRob141` status. Modes in the second group go through
        /// `Send3PTBedCtrl` on `VacuumPotLockWorkingRoomA` with the last flag true. A mode in
        /// neither group sends nothing. The closing handler below differs only in passing false as
        /// the open flag.
        /// </summary>
        private void MenuItemOpenLowVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                // The groups are tested in order, so a mode matched by one of the
                // `Is...AutoProject` helpers here never reaches the `else if` list, even if it
                // also appears there.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MultipleLayerDryingRoomAutoLine ||
                    SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                    SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryFormationLine ||
                    SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    SendN2BedCtrl(StatusType.DryingBakingVacuumPotRob141, CtrlType.LowVacuum, "低真空", true);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationNCellLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationGhail ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGroupPackingLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellYZDryFilling ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM3Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGenericFormationLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM4Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM5Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.SchottkyPouchFormation)   //采用YZ对接控制，同时兼容软封氦检和DRY注液
                {
                    //3点对接真空泵控制   -- 暂时默认是料仓除湿泵
                    Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空", true, true);
                }

            }
            catch (Exception ex)
            {
                // Any exception from mode lookup or sending is logged with its full stack trace,
                // so a failed click leaves no error dialog for the operator.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Mirror of the low-vacuum open handler, with the same mode groups and targets but false
        /// as the open flag, so the two handlers must keep identical mode lists.
        /// </summary>
        private void MenuItemCloseLowVacuum_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MultipleLayerDryingRoomAutoLine ||
                    SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                    SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryFormationLine ||
                    SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    SendN2BedCtrl(StatusType.DryingBakingVacuumPotRob141, CtrlType.LowVacuum, "低真空", false);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationNCellLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationGhail ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGroupPackingLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellYZDryFilling ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM3Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGenericFormationLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM4Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM5Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.SchottkyPouchFormation)   //采用YZ对接控制，同时兼容软封氦检和DRY注液
                {
                    //3点对接真空泵控制   -- 暂时默认是料仓除湿泵
                    Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空", false, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Micro-positive-pressure open handler. The first mode group targets
        /// `BlowingCoolingVacuumPotRob142` through `SendN2BedCtrl`, and the second group targets
        /// `VacuumPotLockWearHouseA` through `Send3PTBedCtrl`. It passes true for open, and the
        /// close handler below passes false.
        /// </summary>
        private void MenuItemOpenSlight_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MultipleLayerDryingRoomAutoLine ||
                    SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                    SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryFormationLine ||
                    SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    SendN2BedCtrl(StatusType.BlowingCoolingVacuumPotRob142, CtrlType.MicroPositivePressure, "微正压", true);
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationNCellLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationGhail ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGroupPackingLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellYZDryFilling ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM3Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGenericFormationLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM4Formation  ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM5Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.SchottkyPouchFormation)   //采用YZ对接控制，同时兼容软封氦检和DRY注液
                {
                    //3点对接真空泵控制   -- 暂时默认是料仓除湿泵
                    Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压", true, true);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Closes micro-positive pressure with the same mode split and targets as the open handler
        /// above, passing false as the open flag.
        /// </summary>
        private void MenuItemCloseSlight_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MultipleLayerDryingRoomAutoLine ||
                    SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                    SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryFormationLine ||
                    SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                {
                    SendN2BedCtrl(StatusType.BlowingCoolingVacuumPotRob142, CtrlType.MicroPositivePressure, "微正压", false);

                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationNCellLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellFormationGhail ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGroupPackingLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellYZDryFilling ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM3Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGenericFormationLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM4Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellCCM5Formation ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.SchottkyPouchFormation)   //采用YZ对接控制，同时兼容软封氦检和DRY注液
                {
                    //3点对接真空泵控制   -- 暂时默认是料仓除湿泵
                    Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压", false, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends a fire-stop message for each selected fixture. It does so only in three start
        /// modes and only when `FireAlarmIsAutoStart` is set. In every other case the click does
        /// nothing.
        /// </summary>
        private void MenuItemCloseFire_Click(object sender, EventArgs e)
        {
            try
            {
                // Fixture IDs are one-based. Grid row 0 becomes fixture 1, so row 4 sends the stop
                // message for fixture 5.
                int fixID = 0;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellGroupPackingLine ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryFormationLine1HeFirstSau ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.PouchCellMerryDryLine)
                {
                    if (_autoLine.Config.FireAlarmIsAutoStart)
                    {
                        // A single selected cell takes the direct path. Any other count goes
                        // through the loop, so zero selected cells sends nothing. Several cells in
                        // one row send that fixture's stop message once per cell.
                        if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
                        {
                            fixID = dataGridViewFixtureStatus.SelectedCells[0].RowIndex + 1;
                            _autoLine._FactoryFireAlarmTcp.SendFireStopMsg(fixID);
                            // Each stop message is paired with an `HDLog` tip for the same fixture
                            // ID. This keeps the log entry tied to the fixture that was sent the
                            // command.
                            _autoLine.SendTip(fixID, Leaver.HDLog, String.Format("夹具{0}下发火警停止命令", fixID));
                        }
                        else
                        {
                            foreach (DataGridViewCell toc in dataGridViewFixtureStatus.SelectedCells)
                            {
                                fixID = toc.RowIndex + 1;
                                _autoLine._FactoryFireAlarmTcp.SendFireStopMsg(fixID);
                                _autoLine.SendTip(fixID, Leaver.HDLog, String.Format("夹具{0}下发火警停止命令", fixID));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is prefixed so the log line shows which menu action failed.
                LogFile.LogErr("MenuItemCloseFire_Click()" + ex.ToString());
            }
        }
        /// <summary>
        /// Manual spray needs both the fire-alarm auto start and the new fire interface. Without
        /// both, it posts a `Manual`-level tip on fixture 1 and stops.
        /// </summary>
        private void MenuItemManualSpray_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_autoLine.Config.FireAlarmIsAutoStart || !_autoLine.Config.bUseNewFireInterface)
                {
                    _autoLine.SendTip(1, Leaver.Manual, "未开启火警功能或未使用新界面");
                    return;
                }
                // One device/unit/channel dialog opens per fixture returned by
                // `LookForSelectedFixs`. With three fixtures selected, the operator sees three
                // dialogs in turn.
                List<FixtureStatus> FixList = LookForSelectedFixs();
                foreach (FixtureStatus fix in FixList)
                {
                    SetFireUnitAndChl spray = new SetFireUnitAndChl();
                    SprayInfo set = new SprayInfo();
                    spray.spray = set;
                    // Only an OK result sends a spray command. The device, unit and channel
                    // numbers come from the `SprayInfo` object that was attached to the dialog as
                    // `spray` before it opened.
                    if (spray.ShowDialog() == DialogResult.OK)
                    {
                        ShowManualSprayWndNew(set.nDev, set.nUnit, set.nChl, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MenuItemManualSpray_Click()" + ex.ToString());
            }
        }
        /// <summary>
        /// The left/right handlers call `Send3PTBedCtrl` directly with no start-mode check. All
        /// left variants pass true as the last argument, and all right variants pass false. The
        /// open flag, the fourth argument, is true for the Open handlers and false for the Close
        /// handlers.
        /// </summary>
        private void MenuItemOpenHighVacuumLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // The high-vacuum handlers use `VacuumPotLockA`, low vacuum uses
                // `VacuumPotLockWorkingRoomA` and micro-positive pressure uses
                // `VacuumPotLockWearHouseA`, the same mapping as the mode-based handlers.
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockA, CtrlType.HighVacuum, "高真空（左）", true, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseHighVacuumLeft_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockA, CtrlType.HighVacuum, "高真空（左）", false, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenLowVacuumLeft_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空（左）", true, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseLowVacuumLeft_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空（左）", false, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenSlightLeft_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压（左）", true, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseSlightLeft_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压（左）", false, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Right-side counterpart of the high-vacuum open: the same target and `CtrlType`, but
        /// false as the final side argument and the `（右）` label.
        /// </summary>
        private void MenuItemOpenHighVacuumRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockA, CtrlType.HighVacuum, "高真空（右）", true, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseHighVacuumRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockA, CtrlType.HighVacuum, "高真空（右）", false, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenLowVacuumRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空（右）", true, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseLowVacuumRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWorkingRoomA, CtrlType.LowVacuum, "低真空（右）", false, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenSlightRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压（右）", true, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseSlightRight_Click(object sender, EventArgs e)
        {
            try
            {
                Send3PTBedCtrl(PlcLY3PTItem.type.VacuumPotLockWearHouseA, CtrlType.MicroPositivePressure, "微正压（右）", false, false);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Grants a permission only when a client exists, is connected and has a logged-in user.
        /// Each condition is checked before the user group is read, so a missing client returns
        /// false instead of throwing.
        /// </summary>
        bool Allow(UserManager.type t)
        {
            if (Client == null)
                return false;
            if (!Client.Connected || !Client.IsUserLogin)
                return false;
            // The final false is passed unchanged to `UserManager.Allow` along with the group's
            // admin flag and permission set.
            return UserManager.Allow(Client.UserGroup.IsAdmin, Client.UserGroup.Popedom, t, false);
        }

        /// <summary>
        /// Password confirmation for bed operations applies only when
        /// `TestSimuIni.IsBTSClientDebug()` returns true. In any other case the check passes
        /// without prompting and `_user` is left unchanged.
        /// </summary>
        bool CheckBedOpera()
        {
            if (!TestSimuIni.IsBTSClientDebug())
            {
                return true;
            }
            // A failed or cancelled password check returns false, so callers must not send the bed
            // command in that case.
            if (!UserLogin.CheckPwd(_autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.BedOpera))
            {
                return false;
            }
            // The confirmed user name is kept in `_user` for later use by the form.
            _user = _autoLine.Client.CurrUserName;
            return true;
        }

        #region 右键菜单控制产线模式和产线状态
        private void MenuItemlineMode_Click(object sender, EventArgs e)
        {
            try
            {
                // The hit is logged before sending, so a log entry exists even when `SendLineMode`
                // throws. On failure only the exception message, not the stack, is logged.
                LogFile.LogHit("右键菜单打开产线模式");
                SendLineMode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("右键菜单打开产线模式失败原因：" + ex.Message);
            }
        }
        private void MenuItempLineState_Click(object sender, EventArgs e)
        {
            try
            {
                // The same logging pattern as the line-mode handler, for the line-state request
                // sent by `SendpLineState`.
                LogFile.LogHit("右键菜单打开产线状态");
                SendpLineState();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("右键菜单打开产线状态失败原因：" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// The TFE handlers pass only a control type, a label and the open flag to
        /// `SendTFEBedCtrl`. No start mode or side is chosen here.
        /// </summary>
        private void MenuItemOpenHighVacuumTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.HighVacuum, "高真空", true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseHighVacuumTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.HighVacuum, "高真空", false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenLowVacuumTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.LowVacuum, "低真空", true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseLowVacuumTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.LowVacuum, "低真空", false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemOpenSlightTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.MicroPositivePressure, "微正压", true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemCloseSlightTFE_Click(object sender, EventArgs e)
        {
            try
            {
                SendTFEBedCtrl(CtrlType.MicroPositivePressure, "微正压", false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// May be called from a worker thread. If so, it re-enters itself on the UI thread with
        /// `Invoke`, which blocks the caller until `ShowPreventTypeHit` returns.
        /// </summary>
        private void OpenPreventTypeHit(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix)
        {
            if (InvokeRequired)
            {
                PreventTypeDelegate d = new PreventTypeDelegate(OpenPreventTypeHit);
                Invoke(d, new object[] { mode, ReptBarcode, fix });
            }
            else
            {
                ShowPreventTypeHit(mode, ReptBarcode, fix);
            }
        }
        /// <summary>
        /// Unlike the other wrappers, this one uses `BeginInvoke`, so a worker-thread caller
        /// returns at once instead of waiting for the modal offline-alarm dialog to close.
        /// </summary>
        private void ShowDevOfflineAlarm(string strInfo)
        {
            if (InvokeRequired)
            {
                AutoLineDevOfflineAlarmDelegate d = new AutoLineDevOfflineAlarmDelegate(ShowDevOfflineAlarmDlg);
                // The delegate points straight at `ShowDevOfflineAlarmDlg` rather than back at
                // this method, so no second `InvokeRequired` check happens on the UI thread.
                BeginInvoke(d, new object[] { strInfo });
            }
            else
            {
                ShowDevOfflineAlarmDlg(strInfo);
            }
        }
        private void ShowDevOfflineAlarmDlg(string strInfo)
        {
            try
            {
                // When `DevOfflineAlarmUsed` is off, the call does nothing. When it is on, the
                // alarm is started first and then the modal warning is shown with the passed text.
                if (AutoLinee.Config.DevOfflineAlarmUsed)
                {
                    AutoLinee.RunDevOfflineAlarm();
                    AlarmDevOfflineWnd ADOWDlg = new AlarmDevOfflineWnd();
                    ADOWDlg.WarningString = strInfo;
                    ADOWDlg.ShowDialog();
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Runs `ShowLoginDlg` on the UI thread. A worker-thread caller is blocked by `Invoke`
        /// until the login dialog finishes, so a flag set on `fix` there is visible to the caller
        /// afterwards.
        /// </summary>
        private void ShowLoginUser(FixtureStatus fix)  //告诉主动线，登陆操作员信息
        {
            //不需要判断local
            if (InvokeRequired)
            {
                AutoLineLoginUserDelegate d = new AutoLineLoginUserDelegate(ShowLoginUser);
                Invoke(d, new object[] { fix });
            }
            else
            {
                ShowLoginDlg(fix);
            }
        }
        /// <summary>
        /// The null check on `_autoLine` comes before marshalling, so the "not found" hit is logged
        /// on whichever thread called. The UI-thread pass then runs `ShowCaliWin`.
        /// </summary>
        private void ShowCaliWnd()
        {
            if (_autoLine != null)
            {
                if (InvokeRequired)
                {
                    AutoLineShowCaliWin d = new AutoLineShowCaliWin(ShowCaliWnd);
                    Invoke(d);
                }
                else
                {
                    _autoLine.ShowCaliWin();
                }
            }
            else
            {
                LogFile.LogHit(String.Format("找不到auto窗口"));
            }
        }

        /// <summary>
        /// Brings the calibration window forward on the UI thread through `ControlInvoke`. A
        /// visible window is restored from minimized and activated. A hidden window is shown and
        /// then restored if it was minimized.
        /// </summary>
        private void _autoLine_ShowCaliUIWnd()
        {
            try
            {
                this.ControlInvoke((Action)(() =>
                {
                    // A window already on screen is not shown again. It is only un-minimized and
                    // given focus, so repeated requests do not open more windows.
                    if (_nwCaliUIWnd.Visible)
                    {
                        if (_nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                        {
                            _nwCaliUIWnd.WindowState = FormWindowState.Normal;
                        }
                        _nwCaliUIWnd.Activate();
                    }
                    else
                    {
                        _nwCaliUIWnd.Show();
                        if (_nwCaliUIWnd.WindowState == FormWindowState.Minimized)
                        {
                            _nwCaliUIWnd.WindowState = FormWindowState.Normal;
                        }
                    }
                }
                ));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("_autoLine_ShowCaliUIWnd Exception:" + ex.ToString());
            }
        }
        private void ShowLoginDlg(FixtureStatus fix)
        {
            // `loginUser` stays empty unless a login succeeds, and it is only used inside the
            // successful-login path.
            string loginUser = string.Empty;
            // Any current user is logged out first, so this dialog always asks for a fresh login.
            // The logout is skipped when there is no client.
            if (Client != null)
                Client.LoginOut();
            // If the logout did not clear `IsUserLogin`, no login prompt appears and nothing else
            // happens.
            if (Client != null && !Client.IsUserLogin)  //  客户端未登录
            {
                // A cancelled or failed login returns at once, which leaves the fixture flags and
                // the status bar untouched.
                if (!UserLogin.CheckPwd(Client, _sysConfig, UserLogin.type.Login, UserManager.type.undefine))
                {
                    return;
                }
                loginUser = Client.UserInfo.UserStr;
                LogFile.LogHit(string.Format("<==ShowLoginUser, 用户名:{0}==>", loginUser));
                // Any user string containing `admin` anywhere, such as `sysadmin1`, sets forced
                // retest on this fixture. The match is case-sensitive, so `Admin` does not match.
                if (-1 != loginUser.IndexOf("admin"))  //admin强制复测
                {
                    fix.IsCoerceRetest = true;
                }

                // The status bar is refreshed only after a successful login, so it shows the new
                // user.
                RefreshStatusBar();
            }
        }
        private void ShowAutoLineCodeWnd(SystemSet.StartMode mode, FixtureStatus fix)
        {
            if (InvokeRequired)
            {
                AutoLineTrayCodeWnd d = new AutoLineTrayCodeWnd(ShowAutoLineCodeWindows);
                Invoke(d, new object[] { mode, fix });
            }
            else
            {
                ShowAutoLineCodeWindows(mode, fix);
            }
        }
        /// <summary>
        /// Checks the `TestTypeOperator` permission from the client's group and hands it, with
        /// `_autoLine`, to the modal code window. `Client` must be non-null here because its
        /// `UserGroup` is read directly.
        /// </summary>
        private void ShowAutoLineCodeWindows(SystemSet.StartMode mode, FixtureStatus fix)
        {
            bool TestTypeOperator = UserManager.Allow(Client.UserGroup.IsAdmin, Client.UserGroup.Popedom, UserManager.type.TestTypeOperator, false);

            AutoLineCodeWindows trayCodeWindows = new AutoLineCodeWindows(fix, mode);
            trayCodeWindows.StartPosition = FormStartPosition.CenterParent;
            trayCodeWindows.autoLine = _autoLine;
            trayCodeWindows.TestTypeOperator = TestTypeOperator;
            trayCodeWindows.ShowDialog();
        }

        private void ShowAutoLineCheckWnd(FixtureStatus fix)
        {
            if (InvokeRequired)
            {
                AutoLineCheckWnd d = new AutoLineCheckWnd(ShowAutoLineCheckWindows);
                Invoke(d, new object[] { fix });
            }
            else
            {
                ShowAutoLineCheckWindows(fix);
            }
        }
        private void ShowAutoLineCheckWindows(FixtureStatus fix)
        {
            // `ChlCheck` takes a zero-based fixture index, so the one-based `FixtureID` is reduced
            // by one. For example, fixture 3 is opened as index 2.
            ChlCheck trayCodeWindows = new ChlCheck(_autoLine, fix.FixtureID - 1, true);
            trayCodeWindows.ShowDialog();
        }

        private void ShowAutoLineLockWnd(string strTip, string strTitle)
        {
            if (InvokeRequired)
            {
                AutoLineLockWnd d = new AutoLineLockWnd(ShowAutoLineLockWindows);
                Invoke(d, new object[] { strTip, strTitle });
            }
            else
            {
                ShowAutoLineLockWindows(strTip, strTitle);
            }
        }
        /// <summary>
        /// Builds a tip window with `bPassWd` set to false and the given tip and title.
        /// </summary>
        private void ShowAutoLineLockWindows(string strTip, string strTitle)
        {
            ChlCheckTipWnd BlockLeakApproachWnd = new ChlCheckTipWnd();
            BlockLeakApproachWnd.bPassWd = false;
            BlockLeakApproachWnd.Tip = strTip;
            BlockLeakApproachWnd.TitleTxt = strTitle;
            // `Show` is non-modal, so this returns at once. Each call opens another window, and
            // the `Invoke` caller is not held until it closes.
            BlockLeakApproachWnd.Show();
        }

        /// <summary>
        /// Marshals to the UI thread with a blocking `Invoke`. The `InitBlackLeak` step therefore
        /// finishes before a worker-thread caller continues.
        /// </summary>
        private void InitBlockLeakWnd(FixtureStatus fix)
        {
            if (InvokeRequired)
            {
                AutoInitBlockLeakWnd A = new AutoInitBlockLeakWnd(InitBlockLeakWnds);
                Invoke(A, new object[] { fix });
            }
            else
            {
                InitBlockLeakWnds(fix);
            }
        }
        private void InitBlockLeakWnds(FixtureStatus fix)
        {
            this._autoLine.InitBlackLeak(fix);
        }

        /// <summary>
        /// Both order menu items open the same tool dialog through `OrderToolsShow`.
        /// </summary>
        private void MenuItemOrderNegaPress_Click(object sender, EventArgs e)
        {
            OrderToolsShow();
        }


        private void MenuItemOrderCali_Click(object sender, EventArgs e)
        {
            OrderToolsShow();
        }

        /// <summary>
        /// Uses the first selected cell's row as a zero-based index into `_autoLine.ListFixStatus`.
        /// It opens the calibration order dialog and, after OK, saves the result. It then may
        /// request tools for the fixture and mark it in the ini file.
        /// </summary>
        private void OrderToolsShow()
        {
            try
            {
                // With no selection, or a row past the end of the fixture list, the method returns
                // before any dialog opens. A grid with 10 fixtures rejects a selected row 10.
                if (dataGridViewFixtureStatus.SelectedCells.Count <= 0)
                    return;
                int nFixtureIndex = dataGridViewFixtureStatus.SelectedCells[0].RowIndex;

                if (nFixtureIndex >= _autoLine.ListFixStatus.Count)
                    return;

                OrderTools methodDlg = new OrderTools(OrderTools.eToolType.eCaliTool);
                // The dialog is given the per-fixture floor channel count from the config, so its
                // channel choices match the line setup.
                methodDlg.FloorChlCount = _autoLine.Config.FloorCountEachFix;
                methodDlg.StartPosition = FormStartPosition.CenterParent;
                // Anything other than OK, including closing the dialog, leaves the saved
                // calibration info and the fixture state unchanged.
                if (methodDlg.ShowDialog() != DialogResult.OK)
                    return;
                // 写入保留重测信息
                PowerCaliList.SaveCaliInfo(methodDlg.CaliChlInfoList);
                FixtureStatus fix = _autoLine.ListFixStatus[nFixtureIndex];
                // 下发下一道工序的工装或者夹具
                if (methodDlg.CaliChlInfoList != null)
                {
                    // The left side is checked first. When both sides reserve calibration, only
                    // the left `toolType` is applied. When either side reserves it, the ini key
                    // `bReserveCali` plus the fixture ID is written as `1`, for example
                    // `bReserveCali5` for fixture 5.
                    if ((methodDlg.CaliChlInfoList.PowerCaliLeft != null) && methodDlg.CaliChlInfoList.PowerCaliLeft.bReserveCali)
                    {
                        _autoLine.FTSApplyToolsByLocation(fix, methodDlg.CaliChlInfoList.PowerCaliLeft.toolType);
                    }
                    else if ((methodDlg.CaliChlInfoList.PowerCaliRight != null) && methodDlg.CaliChlInfoList.PowerCaliRight.bReserveCali)
                    {
                        _autoLine.FTSApplyToolsByLocation(fix, methodDlg.CaliChlInfoList.PowerCaliRight.toolType);
                    }
                    // 扔铁饼：非料仓产线可以提前写入，高精度工步会被过滤掉（以当前工步为依据查找待测工步表）
                    if ((methodDlg.CaliChlInfoList.PowerCaliLeft != null && methodDlg.CaliChlInfoList.PowerCaliLeft.bReserveCali) || (methodDlg.CaliChlInfoList.PowerCaliRight != null && methodDlg.CaliChlInfoList.PowerCaliRight.bReserveCali))
                        _autoLine.WriteIni(string.Format("bReserveCali{0}", fix.FixtureID), "1");
                }
            }
            catch (Exception exc)
            {
                // The log prefix names the handler as `contextMenuStripOrderTools_Click`, not this
                // method, so search for that text when tracing these errors.
                LogFile.LogErr("contextMenuStripOrderTools_Click()" + exc.ToString());
            }
        }

        // 导出数据分析
        private void ExportTestNameSigmaItemStrip_Click(object sender, EventArgs e)
        {
            // With no selected cell, the device ID stays 0. Otherwise it is the first selected row
            // plus one, cast to `ushort`. The unit ID is fixed at 1, and the three export handlers
            // differ only in the `SigmaType` they pass.
            ushort nFixID = 0;
            byte nUnitID = 1;
            if (dataGridViewFixtureStatus.SelectedCells.Count > 0)
            {
                nFixID = (ushort)(dataGridViewFixtureStatus.SelectedCells[0].RowIndex + 1);
            }
            // The voltage and channel exclusion settings and the backup path come from the
            // auto-line config, so all three export types share one set of export options.
            ExportSigmaWnd sigmaWnd = new ExportSigmaWnd(Common.SigmaType.TestNameExport);
            sigmaWnd.ClientBts = Client;
            sigmaWnd.StartModee = _sysConfig.sysSet.StartModee;
            sigmaWnd.DevType = DeviceType;
            sigmaWnd.DevID = nFixID;
            sigmaWnd.UnitID = nUnitID;
            sigmaWnd.NoExportDataVoltage = _autoLine.Config.NoExportDataVoltageH;
            sigmaWnd.ExportPath = _autoLine.Config.BackUpPath;
            sigmaWnd.NoExportDataChannel = _autoLine.Config.NoExportDataChannel;
            sigmaWnd.ShowDialog();
        }
        /// <summary>
        /// Per-channel export. It uses the same device-ID and unit-ID rules as the test-name export
        /// above, with `SigmaType.ChannelExport`.
        /// </summary>
        private void ExportChannelSigmaItemStrip_Click(object sender, EventArgs e)
        {
            ushort nFixID = 0;
            byte nUnitID = 1;
            if (dataGridViewFixtureStatus.SelectedCells.Count > 0)
            {
                nFixID = (ushort)(dataGridViewFixtureStatus.SelectedCells[0].RowIndex + 1);
            }
            ExportSigmaWnd sigmaWnd = new ExportSigmaWnd(Common.SigmaType.ChannelExport);
            sigmaWnd.ClientBts = Client;
            sigmaWnd.StartModee = _sysConfig.sysSet.StartModee;
            sigmaWnd.DevType = DeviceType;
            sigmaWnd.DevID = nFixID;
            sigmaWnd.UnitID = nUnitID;
            sigmaWnd.ExportPath = _autoLine.Config.BackUpPath;
            sigmaWnd.NoExportDataVoltage = _autoLine.Config.NoExportDataVoltageH;
            sigmaWnd.NoExportDataChannel = _autoLine.Config.NoExportDataChannel;
            sigmaWnd.ShowDialog();
        }


        // 导出筛分电压
        private void ExportBarcodeSigmaItemStrip_Click(object sender, EventArgs e)
        {
            // Barcode export, with the same ID rules and config fields as the other two export
            // handlers.
            ushort nFixID = 0;
            byte nUnitID = 1;
            if (dataGridViewFixtureStatus.SelectedCells.Count > 0)
            {
                nFixID = (ushort)(dataGridViewFixtureStatus.SelectedCells[0].RowIndex + 1);
            }
            ExportSigmaWnd sigmaWnd = new ExportSigmaWnd(Common.SigmaType.BarcodeExport);
            sigmaWnd.ClientBts = Client;
            sigmaWnd.StartModee = _sysConfig.sysSet.StartModee;
            sigmaWnd.DevType = DeviceType;
            sigmaWnd.DevID = nFixID;
            sigmaWnd.UnitID = nUnitID;
            sigmaWnd.ExportPath = _autoLine.Config.BackUpPath;
            sigmaWnd.NoExportDataVoltage = _autoLine.Config.NoExportDataVoltageH;
            sigmaWnd.NoExportDataChannel = _autoLine.Config.NoExportDataChannel;
            sigmaWnd.ShowDialog();
        }

        //扫码验证
        private void CellCodeVerifyItemStrip_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this uses `CurrentCell` rather than `SelectedCells` and
            // maps the row through `RowIndexToFixIndex` instead of adding one. Nothing happens
            // when no cell is current.
            if (dataGridViewFixtureStatus.CurrentCell == null)
                return;
            int nFixIndex = RowIndexToFixIndex(dataGridViewFixtureStatus.CurrentCell.RowIndex);

            // Only the upper bound of the mapped index is checked before it is used to read
            // `ListFixStatus`.
            if (nFixIndex >= ListFixStatus.Count)
                return;

            FixtureStatus fix = ListFixStatus[nFixIndex];
            // Tray-code settings are first copied from the auto-line config into the fixture.
            // `PostCode` is then set again from the config, and the fixture is flagged for a
            // tray-code check before the window opens.
            _autoLine.TrayCodeAutolineToFix(fix, _autoLine.Config.TrayCodeWnd);

            fix.TrayCodeWnd.PostCode = _autoLine.Config.TrayCodeWnd.PostCode;
            fix.IsTrayCodeWndCheck = true;
            bool TestTypeOperator = UserManager.Allow(Client.UserGroup.IsAdmin, Client.UserGroup.Popedom, UserManager.type.TestTypeOperator, false);

            // The window is always opened with `MacCoreAutoLine`, whatever mode `_sysConfig`
            // holds. The permission passed is the same `TestTypeOperator` check used by
            // `ShowAutoLineCodeWindows`.
            AutoLineCodeWindows trayCodeWindows = new AutoLineCodeWindows(fix, SystemSet.StartMode.MacCoreAutoLine);
            trayCodeWindows.StartPosition = FormStartPosition.CenterParent;
            trayCodeWindows.autoLine = _autoLine;
            trayCodeWindows.TestTypeOperator = TestTypeOperator;
            trayCodeWindows.ShowDialog();
        }

        #region 导入通道表
        /// <summary>
        /// Reads a CSV whose first row has the headers `电芯条码` and `通道序号` in columns 1 and 2. It
        /// adds barcode→channel entries to `dicBarcodeTable` and channel→barcode entries to
        /// `dicChlTable`. The maps are not cleared first, and entries added before a false return
        /// stay in them.
        /// </summary>
        private bool LoadChlTable(string strPath, ref Dictionary<int, int> dicChlTable, ref Dictionary<int, int> dicBarcodeTable)
        {
            try
            {
                CsvStreamReader cs = new CsvStreamReader(strPath);
                // Fewer than two columns throws, and the catch below turns that into a logged
                // message and a false return.
                if (cs.ColCount < 2)
                {
                    throw new Exception("csv column count error");
                }
                string[] HeaderNames = new string[]{"电芯条码","通道序号"};
                if (cs.ColCount < HeaderNames.Count())
                {
                    LogFile.LogErr(string.Format("读取文件{0}失败,列数小于2行!!!", strPath));
                    return false;
                }
                // The reader is indexed from 1, so row 1 holds the headers and data starts at row
                // 2. Any other header text rejects the whole file.
                if (cs[1, 1] == HeaderNames[0] && cs[1, 2] == HeaderNames[1])
                {
                    int nBarcode = 0;
                    int nChl = 0;
                    // The loop runs up to and including `RowCount`. A file with one header row and
                    // 24 data rows reads rows 2 to 25.
                    for (int i = 2; i <= cs.RowCount; i++)
                    {
                        // Both cells must parse as `int`, so a row with a non-numeric barcode or
                        // channel is skipped without a log entry.
                        if (int.TryParse(cs[i, 1], out nBarcode) && int.TryParse(cs[i, 2], out nChl))
                        {
                            // On a duplicate barcode the first row wins and the duplicate is only
                            // logged. Its channel is still offered to the channel map below.
                            if(!dicBarcodeTable.ContainsKey(nBarcode))
                            {
                                dicBarcodeTable.Add(nBarcode, nChl);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("读取文件{0}失败,有重复电芯条码{1}", strPath, nBarcode));
                            }

                            // The channel map keeps the first barcode seen for each channel. For
                            // example, rows (1001,3) and (1002,3) give `dicChlTable[3] = 1001`,
                            // with both barcodes kept in `dicBarcodeTable`.
                            if (!dicChlTable.ContainsKey(nChl))
                            {
                                dicChlTable.Add(nChl, nBarcode);
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("读取文件{0}失败,有重复通道序号{1}", strPath, nChl));
                            }
                        }
                    }

                    // The load succeeds only if there are at least as many distinct channels as
                    // channel config 0 lists. With 24 configured channels and 20 distinct channel
                    // numbers in the file, it returns false.
                    if (dicChlTable.Count < _autoLine.Config.GetChlConfig(0).Count)
                    {
                        LogFile.LogErr(string.Format("读取文件{0}失败,列表对应只有{1}组,小于{2}", strPath, dicChlTable.Count, _autoLine.Config.GetChlConfig(0).Count));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("读取文件{0}失败,前两列标题不为电芯条码和通道序号,请检查文件是否正确!!!", strPath));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, not the stack, and the caller just
                // receives false.
                LogFile.LogErr(string.Format("LoadChlTable函数异常消息{0}",e.Message));
                return false;
            }
        }
        #endregion
    }

}
