/*
 * Fills the cells of a virtual-mode fixture status grid on the production-line form, setting each
 * cell's value and style on request. Two entry handlers split the work by line layout: one runs
 * when a middle machine drives several fixtures (`OneZwjSomeFix` true), the other when each
 * fixture maps to its own devices, and each returns at once in the other layout. Each handler
 * finds the fixture from `ListFixStatus`, looks up the device through `Client` when connected, and
 * then switches on the column type. The chosen helper takes its state from `_autoLine` queries or
 * the device's PLC status and shows it with the `_styleNormal`, `_styleWarning` or `_styleOffline`
 * style. Most helpers apply the offline style last, so an offline fixture always shows as offline
 * whatever its state.
 */
using AutoLine;
using AutoLineLogistics;
using AutoLineProject;
using BTS.DownLoad;
using BTS.MiniCell352.FireAlarm1230;
using BTS.MiniCell352.LineAllLog;
using BTS.MiniCell352.OutputStatistical;
using BTSDALib;
using CommonCtrl;
using CommonCtrlEx;
using DevComponents.DotNetBar;
using NwCaliUI;
using Oracle.ManagedDataAccess.Client;
using Proto;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Upgrade;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        // PLC日志编码,适用于三代PLC
        Dictionary<int, string> _dic3PTPlcLogCode = new Dictionary<int, string>();

        /// <summary>
        /// 老化柜状态
        /// </summary>
        List<AutoLine.FixtureStatus> ListFix = null;
        /// <summary>
        /// 生产线
        /// </summary>
        AutoLine.AutoLine _autoLine = null;
        /// <summary>
        /// 组合类生产线
        /// </summary>
        private bool _isAutoLinePlus = false;
        private AutoExecution _autoLinePlus = null;
        private HistoryExport _historyExportWnd = null;
        private Common.AutoLinePlusConfig.FixStatusPlus _historyLastFix = null;
        /// <summary>
        /// 恒温箱问题显示窗口
        /// </summary>
        ShowAlarm _showAlarmWnd = null;
        /// <summary>
        /// 处理状态信息线程
        /// </summary>
        Thread _thread = null;
        /// <summary>
        /// 安全门锁定信息查询
        /// </summary>
        QueryLockWnd _queryLockChlWnd = null;
        /// <summary>
        /// 4000系统信息查询
        /// </summary>
        AbnormalGridWnd _abnormalGridWnd = null;

        DALRONOFireAlarm dalroNoFireAlarm = null;

        public StartUpFTPDelegate _StartUpFTP;
        private bool bOSDisPlay = false;
        NwCaliUI.NwCaliUI _nwCaliUIWnd = null;
        public DownLoadWnd downLoadWnd;
        /// <summary>
        /// 取得Server和PC的时间
        /// </summary>
        private int _timerCount = 0;


        /// <summary>
        /// 停线标记
        /// </summary>
        public CommonCtrl.AutoLineStopSign _autoLineStopSign;

        /// <summary>
        /// 产能统计窗口_Production capacity statistics window
        /// </summary>
        private AutoLineStatisticsPlusWnd _AutoLineStatisticsPlusWnd;

        private AutoLineLog _queryAutoLineLogWnd;

        /// <summary>
        /// 负压微压检测测试窗口
        /// </summary>
        Interface.AirPressure.MicroPositiveDetectionWnd _MicroPositiveDetectionWnd;


        /// <summary>
        /// 仅SBD使用
        /// </summary>
        CylinderAbnormalDisplayWnd _CylinderAbnormalDisplayWnd = null;

        /// <summary>
        /// 测试时间记录线程
        /// </summary>
        Thread _threadRealTime = null;
        int _nRealTimeCount = 0;

        /// <summary>
        /// Controls and menu items of the form's docked panels, toolbars and context menus.
        /// </summary>
        private RichTextBox richTextBoxOutput;
        private RichTextBox richTextBoxAbnormalInfo;
        private RichTextBox richTextBoxFixErrorInfo;
        private DataGridViewMerge dataGridViewFixtureStatus;
        private CommonCtrl.DataGridViewNF dataGridViewFloorTemp;
        private DataGridViewTextBoxColumn colFloorID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private ContextMenuStrip contextMenuOutput;
        private ToolStripMenuItem MenuItemOutputClear;
        private ToolStripMenuItem StripMenuItemOutputSave;
        private DockSite dockSite1;
        private Bar barStatus;
        private PanelDockContainer panelDockContainerFixtureStatus;
        private PanelEx panelFixtureStatus;
        private DockContainerItem dockContainerItemFixtureStatus;
        private DockContainerItem dockContainerItemFloorTemp;
        private DockSite barBottomDockSite;
        private DotNetBarManager dotNetBarManager1;
        private DockSite barLeftDockSite;
        private DockSite barRightDockSite;
        private DockSite dockSite5;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite4;
        private DockSite barTopDockSite;
        private PanelDockContainer panelDockContainerFloorTemp;
        private PanelEx panelFloorTemp;
        private PanelDockContainer panelDockContainerOutput;
        private PanelEx panelOutput;
        private DockContainerItem dockContainerItemOutput;
        private PanelDockContainer panelDockContainerAbnormalInfo;
        private PanelEx panelAbnormalInfo;
        private DockContainerItem dockContainerItemAbnormalInfo;
        private PanelDockContainer panelDockContainerFixErrorInfo;
        private PanelEx panelFixErrorInfo;
        private DockContainerItem dockContainerItemFixErrorInfo;
        private Bar barOutPut;
        private Bar batStatus;
        private LabelItem lblStatus;
        private ButtonItem btnItemStop;
        private ButtonItem btnItemStart;
        private ButtonItem btnItemSet;
        private LabelItem labelItem1;
        private ButtonItem btnStatistical;
        private ToolStripMenuItem MenuItemViewHistoryLog;
        private ContextMenuStrip contextMenuStripUpgradeZwj;
        private ToolStripMenuItem MenuItemReserveUpgradeZwj;
        private ToolStripMenuItem MenuItemReserveUpgreadXwj;
        private ToolStripMenuItem MenuItemUpgradeStatus;
        private ImageList imageList1;
        private PanelDockContainer panelDockContainerMES;
        private RichTextBox richTextBoxMES;
        private DockContainerItem dockContainerItemMES;
        private PanelDockContainer panelDockContainerDPL;
        private RichTextBox richTextBoxDpl;
        private DockContainerItem dockContainerItemDPL;
        private ContextMenuStrip contextMenuStripTray;
        private ToolStripMenuItem MenuItemTrayCode;
        private ToolStripMenuItem MenuItemTrayFinish;
        private ToolStripMenuItem MenuItemOutputCopy;
        private ToolStripMenuItem MenuItemResetAlarm;
        private ContextMenuStrip contextMenuStripScanBarcode;
        private ToolStripMenuItem ToolStripProcessRequest;
        private ContextMenuStrip contextMenuStripProcessRequest;
        private ToolStripMenuItem manualEntryBarcodeToolStripMenuItem;
        private ContextMenuStrip contextMenuStripBed;
        private ToolStripMenuItem MenuItemOpenBed;
        private ToolStripMenuItem MenuItemCloseBed;
        private ToolStripMenuItem MenuItemOpenHighVacuum;
        private ToolStripMenuItem MenuItemCloseHighVacuum;
        private ToolStripMenuItem MenuItemOpenLowVacuum;
        private ToolStripMenuItem MenuItemCloseLowVacuum;
        private ToolStripMenuItem MenuItemOpenSlight;
        private ToolStripMenuItem MenuItemCloseSlight;
        private ContextMenuStrip contextMenuStripLeakRate;
        private ToolStripMenuItem MenuItemViewBlockUp;
        private ToolStripMenuItem MenuItemViewLeakRate;
        private ToolStripMenuItem MenuItemViewNegativePressCali;
        private ButtonItem btnQueryMesLock;
        private ButtonItem btnMesErrList;
        private ToolStripMenuItem MenuItemOpenHighVacuumLeft;
        private ToolStripMenuItem MenuItemCloseHighVacuumLeft;
        private ToolStripMenuItem MenuItemOpenLowVacuumLeft;
        private ToolStripMenuItem MenuItemCloseLowVacuumLeft;
        private ToolStripMenuItem MenuItemOpenSlightLeft;
        private ToolStripMenuItem MenuItemCloseSlightLeft;
        private ToolStripMenuItem MenuItemOpenHighVacuumRight;
        private ToolStripMenuItem MenuItemCloseHighVacuumRight;
        private ToolStripMenuItem MenuItemOpenLowVacuumRight;
        private ToolStripMenuItem MenuItemCloseLowVacuumRight;
        private ToolStripMenuItem MenuItemOpenSlightRight;
        private ToolStripMenuItem MenuItemCloseSlightRight;
        private ContextMenuStrip contextMenuStripLineMode;
        private ToolStripMenuItem MenuItemlineMode;
        private ContextMenuStrip contextMenuStripLineState;
        private ToolStripMenuItem MenuItempLineState;
        private ButtonItem btnLog;
        private ContextMenuStrip contextMenuStripBedTFE;
        private ToolStripMenuItem MenuItemOpenBedTFE;
        private ToolStripMenuItem MenuItemCloseBedTFE;
        private ToolStripMenuItem MenuItemOpenHighVacuumTFE;
        private ToolStripMenuItem MenuItemCloseHighVacuumTFE;
        private ToolStripMenuItem MenuItemOpenLowVacuumTFE;
        private ToolStripMenuItem MenuItemCloseLowVacuumTFE;
        private ToolStripMenuItem MenuItemCloseSlightTFE;
        private ToolStripMenuItem MenuItemOpenSlightTFE;
        private ContextMenuStrip contextMenuStripOrderTools;
        private ToolStripMenuItem MenuItemOrderCali;
        private ToolStripMenuItem MenuItemOrderNegaPress;
        private ContextMenuStrip contextMenuStripLocationFunc;
        private ToolStripMenuItem MenuItemUnlock;
        private ToolStripMenuItem MenuItemInLock;
        private ToolStripMenuItem MenuItemOutLock;
        private ToolStripMenuItem MenuItemOutInLock;
        private ToolStripMenuItem MenuItemAbnromalOut;
        private ToolStripMenuItem ToolStripEntryTrayRetest;
        private System.Windows.Forms.Timer timerFixError;
        private ButtonItem btnItemFire;
        private PanelDockContainer panelDockContainerFire;
        private DockContainerItem dockContainerItemFire;
        private RichTextBox richTextBoxFire;
        private ToolStripMenuItem ToolStripCancelReq;
        private ToolStripMenuItem ToolStripManualExport;
        private ContextMenuStrip contextMenuStripResendProcess;
        private ToolStripMenuItem toolStripMenuItemResend;
        private ToolStripMenuItem ToolStripMenuItemQuery;
        private ToolStripMenuItem ToolStripMenuItemModifyPLC;
        private ContextMenuStrip contextMenuStripWX;
        private ToolStripMenuItem MenuItemTrayOut;
        private ToolStripMenuItem ToolStripMenuItemUpCaliResult;
        private PanelDockContainer panelDockContainer1;
        private DockContainerItem dockContainerItemDcr;
        private AutoLine.WebReference_CapStep.CtiGetProcessFilePathAndStepByTrayIdServiceService ctiGetProcessFilePathAndStepByTrayIdServiceService1;
        private ContextMenuStrip cmsPlus;
        private ToolStripMenuItem ToolStripShowMicroPositive;
        private ToolStripMenuItem ToolStripMenuItemLockReason;
        private ContextMenuStrip contextMenuStripDFD;
        private ToolStripMenuItem toolStripMenuItemEntryBarcode;
        private ToolStripMenuItem ToolStripMenuItemExportData;
        private ToolStripMenuItem ToolStripmanualEntryStepPath;
        private ContextMenuStrip contextMenuStripChlCheck;
        private ToolStripMenuItem MenuItemChlCheck;
        private ContextMenuStrip contextMenuStripOperator;
        private ToolStripMenuItem toolStripMenuItemOperator;
        private ToolStripMenuItem ToolStripMenuItemChlCheck;
        private ContextMenuStrip contextMenuStripSetCellStatus;
        private ToolStripMenuItem MenuItemCellStatusRun;
        private ToolStripMenuItem MenuItemCellStatusMaintain;
        private ToolStripMenuItem MenuItemCellStatusDisable;
        private ToolStripMenuItem MenuItemCellStatusCali;
        private ToolStripMenuItem MenuItemCloseFire;
        private ToolStripMenuItem MenuItemCloseFireSfot;
        private ToolStripMenuItem MenuItemManualSpray;
        private ToolStripMenuItem MenuItemManualSprayTFE;
        private ToolStripMenuItem MenuItemOpenBed_DALRONO;
        private ToolStripMenuItem MenuItemCloseBed_DALRONO;
        private ToolStripMenuItem MenuItemCloseFireDoor;
        private ToolStripMenuItem MenuItemOpenFire;
        private ToolStripMenuItem MenuItemCloseFire_DALRONO;
        private ToolStripMenuItem MenuItemClearSmokAlarm;
        private ToolStripMenuItem MenuItemSmokeAlarm;
        private ToolStripMenuItem manualEntryBarcodeToolStripMenuItem_DALRONO;
        private ToolStripMenuItem MenuItemClearVoltChange;
        private ToolStripMenuItem MenuItemClearBarCodeTempAlarm;
        private ToolStripMenuItem MenuItemClearBarCodesTempAlarm;
        private ToolStripMenuItem MenuItemClearBarCodeSuperPresetTemp;
        private ToolStripMenuItem ToolStripMenuItemTestCount;
        private ToolStripMenuItem ToolStripMenuItemVoltUpprt;
        private ToolStripMenuItem toolStripMenuItemLogin;
        private ToolStripMenuItem ToolStripOpenVoltTest;
        private ToolStripMenuItem ToolStripOpenCurrTest;
        private ToolStripMenuItem MenuItemViewFlowRateTest;
        private ToolStripMenuItem ToolStripMenuItemToolClean;
        private ToolStripMenuItem toolStripMenuIDataRePross;

        /// <summary>
        /// 一个中位机多个夹具时的单元格取值
        /// </summary>
        private void dataGridViewFixtureView_AWLT_FormValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // The companion `CC_1200` handler returns on the opposite test, so only one of the two
            // handlers fills any given cell.
            if (!_autoLine.Config.OneZwjSomeFix)
                return;
            // The grid holds the working fixtures followed by the cooling fixtures, and rows past
            // their combined count get no value.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
                return;

            int rowIndex = e.RowIndex;
            // Device numbers are 1-based and each device owns a block of `FixCountEachDev`
            // consecutive rows. For example, with 4 fixtures per device, rows 0–3 map to device 1
            // and row 5 maps to 5/4+1 = device 2.
            ushort devId = (ushort)(rowIndex / _autoLine.Config.FixCountEachDev + 1);
            // In this layout the grid row indexes `ListFixStatus` directly, while the one-fixture
            // layout maps rows through `RowIndexToFixIndex` first.
            AutoLine.FixtureStatus fix = ListFixStatus[rowIndex];
            // The device is looked up only while the client is connected. With no device the
            // handler returns before the switch, so even the index columns stay empty while
            // disconnected.
            Common.Device dev = (Client != null && Client.Connected) ? Client.LookForDev(DeviceType, devId) : null;
            if (dev == null)
                return;

            // The device's MTW PLC status is read once here and passed to the smog, smoke,
            // error-stop and needle-bed helpers.
            Common.Device.PlcStatusMTW plc = dev.PlcStatusMTWs;
            // This is the fixture's position inside its device, which the error-stop and
            // needle-bed event columns need to pick the right PLC status entry.
            int fixIndexInDev = _autoLine.GetFixIndexinDev(fix.FixtureID, devId);
            switch (col.ColType)
            {
                // The fixture index column shows the 1-based device number, so every row of one
                // device shows the same value. The `Index` column below shows the 1-based row
                // number instead.
                case Common.PlcStatus.type.FixIndex:
                    e.Value = devId;
                    break;
                case Common.PlcStatus.type.Index:
                    e.Value = rowIndex + 1;
                    break;
                case Common.PlcStatus.type.FixOnline:
                    OnMTW_5ConnectStatus(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Line_Mode:
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.Line_State:
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.FixReq:
                    OnAWLTReq(cell, fix, e);
                    break;
                // The material and tray-in-place columns share one rendering built from the same
                // status query.
                case Common.PlcStatus.type.FixMaterial:
                case Common.PlcStatus.type.FixTrayInPlace:
                    OnAWLTHaveMaterial(cell, fix, dev, e);
                    break;
                case Common.PlcStatus.type.FixClose:
                    OnAWLTOpenOrClose(cell, fix, dev, e);
                    break;
                case Common.PlcStatus.type.FixFormStat:
                    OnAWLTFormStatus(cell, fix, dev, e);
                    break;
                case Common.PlcStatus.type.NeedleBedClose:
                    OnAWLTNeedleBedClose(cell, fix, dev, e);
                    break;
                case Common.PlcStatus.type.PushPullIntoPlace:
                    OnAWLTPushPullIntoPlaceStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.PushPullReset:
                    OnAWLTPushPullResetStatus(cell, fix, e);
                    break;
                // The four temperature columns share one helper and differ only in the probe
                // number, 1 to 4.
                case Common.PlcStatus.type.FixTemp1:
                    OnAWLTTempDetection(cell, fix, e, 1);
                    break;
                case Common.PlcStatus.type.FixTemp2:
                    OnAWLTTempDetection(cell, fix, e, 2);
                    break;
                case Common.PlcStatus.type.FixTemp3:
                    OnAWLTTempDetection(cell, fix, e, 3);
                    break;
                case Common.PlcStatus.type.FixTemp4:
                    OnAWLTTempDetection(cell, fix, e, 4);
                    break;
                case Common.PlcStatus.type.FixSmog:
                    OnMTW_5Smog(plc, cell, fix, e, devId);
                    break;
                case Common.PlcStatus.type.FixSmokeParticles:
                    OnMTW_5SmokeParticles(plc, cell, fix, e, devId);
                    break;
                case Common.PlcStatus.type.FixErrProssStop:
                    OnMTW_5FixErrProssStop(plc, cell, fix, e, devId, fixIndexInDev);
                    break;
                // Each needle-bed event column passes the MTW status type of the same name, so the
                // PLC reports the matching event for this fixture.
                case Common.PlcStatus.type.NeedleBedEvent1:
                    OnAWLTNeedleBedEvevt(plc, cell, fix, e, devId, fixIndexInDev, Common.Device.PlcStatusMTW.type.NeedleBedEvent1);
                    break;
                case Common.PlcStatus.type.NeedleBedEvent2:
                    OnAWLTNeedleBedEvevt(plc, cell, fix, e, devId, fixIndexInDev, Common.Device.PlcStatusMTW.type.NeedleBedEvent2);
                    break;
                default:
                    // Column types this layout does not handle show a placeholder. The one-fixture
                    // handler instead leaves such cells untouched.
                    e.Value = "--";
                    break;
            }
        }

        /// <summary>
        /// 请求状态
        /// </summary>
        private void OnAWLTReq(DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The offline style set here is always replaced by the branch below. The real offline
            // case is applied last, from the fixture's online state.
            DataGridViewCellStyle style = _styleOffline;
            // A pending request is shown in the warning style and no request in the normal style.
            if (_autoLine.AWLT_GetReqStatus(fix))
            {
                e.Value = Common.Resource.Resource.HaveRequest;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoRequest;
                style = _styleNormal;
            }
            // `RowIndexToFixIndex` turns the grid row into the fixture index that the online check
            // expects. Being applied last, an offline fixture shows the offline style whatever its
            // request state.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 有料状态
        /// </summary>
        private void OnAWLTHaveMaterial(DataGridViewCell cell, AutoLine.FixtureStatus fix, Common.Device dev, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // A tray in place is the normal state, and its absence is shown in the warning style.
            if (_autoLine.AWLT_GetHaveMaterialStatus(fix, dev))
            {
                e.Value = Common.Resource.Resource.TrayInPlace;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.NetWorkMsg0Send40;
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 化成状态
        /// </summary>
        private void OnAWLTFormStatus(DataGridViewCell cell, AutoLine.FixtureStatus fix, Common.Device dev, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // Only a returned value of 1 counts as testing, and every other value shows as not
            // tested in the normal style.
            if (_autoLine.AWLT_GetFormationStatus(fix, dev) == 1)
            {
                e.Value = Common.Resource.Resource.Testing;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NotTest;
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 夹紧/松开状态
        /// </summary>
        private void OnAWLTOpenOrClose(DataGridViewCell cell, AutoLine.FixtureStatus fix, Common.Device dev, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // A clamped fixture is the normal state, while a released one is shown in the warning
            // style.
            if (_autoLine.AWLT_GetCloseStatus(fix, dev))
            {
                e.Value = Common.Resource.Resource.Clamp;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.FRelease;
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 针床压合状态
        /// </summary>
        private void OnAWLTNeedleBedClose(DataGridViewCell cell, AutoLine.FixtureStatus fix, Common.Device dev, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // When the press-bed status is true the cell shows the `Open` text in the normal
            // style. When false it shows `NotOpen` in the warning style.
            if (_autoLine.AWLT_GetPressBedStatus(fix, dev))
            {
                e.Value = Common.Resource.Resource.Open;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.NotOpen;
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 推拉到位状态
        /// </summary>
        private void OnAWLTPushPullIntoPlaceStatus(DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // Unlike the material, clamp and press-bed helpers, the push-pull queries here and in
            // the reset helper receive no device, only the fixture.
            if (_autoLine.AWLT_GetPushPullIntoPlace(fix, null))
            {
                e.Value = Common.Resource.Resource.ArrLocation;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoArrLocation;
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 推拉复位状态
        /// </summary>
        private void OnAWLTPushPullResetStatus(DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // The not-reset text is built by joining the `Not` and `resetValue` resource strings.
            if (_autoLine.AWLT_GetPushPullReset(fix, null))
            {
                e.Value = Common.Resource.Resource.resetValue;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.Not + Common.Resource.Resource.resetValue;
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 温度检测
        /// </summary>
        private void OnAWLTTempDetection(DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int tempNum)
        {
            DataGridViewCellStyle style = _styleOffline;
            // `tempNum` selects the probe, from 1 to 4. The raw short reading is passed as a
            // string to the system unit converter, which formats it for display.
            short temp = _autoLine.AWLT_GetTempDetectionStatus(fix, tempNum);
            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(temp.ToString(), false);
            // Temperature cells carry no warning state: they show the normal style unless the
            // fixture is offline.
            style = _styleNormal;
            // The online check here derives the fixture index from the 1-based `FixtureID` rather
            // than from the grid row.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 针床事件
        /// </summary>
        private void OnAWLTNeedleBedEvevt(Common.Device.PlcStatusMTW plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index, Common.Device.PlcStatusMTW.type type)
        {
            DataGridViewCellStyle style = _styleOffline;
            // Without PLC status the cell keeps no value and stays offline-styled. With status the
            // event text is shown, always in the warning style.
            if (plc != null)
            {
                // `sDevID` and `index` locate this fixture inside its device, so the PLC returns
                // the event of the given type for that one fixture.
                e.Value = plc.GetStatus(type, sDevID, index);
                style = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 一个夹具对应中位机时的单元格取值
        /// </summary>
        private void dataGridViewFixtureView_CC_1200ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // This handler serves only the one-fixture layout, so it leaves the shared-device case
            // to the AWLT handler.
            if (_autoLine.Config.OneZwjSomeFix)
                return;
            // The fixture count comes from integer division of devices by devices per fixture. For
            // example, 25 devices at 2 per fixture gives 12 fixtures, and rows past 12 plus the
            // cooling count return.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture + _autoLine.Config.CoolFixCount)
                return;
            // Rows from the fixture count onward also return, so cooling-fixture rows get no value
            // here. With 12 fixtures, rows 0–11 are filled.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture)
                return;

            int fixIndex = RowIndexToFixIndex(e.RowIndex);
            // This guards against the status list being shorter than the configured fixture count,
            // which would otherwise throw on the index below.
            if (fixIndex + 1 > ListFixStatus.Count)
                return;

            AutoLine.FixtureStatus fix = ListFixStatus[fixIndex];
            Common.Device.PlcMiniCell plc = null;
            Common.Device dev = null;
            if (Client != null && Client.Connected)
            {
                // Only the fixture's first device is looked up, and its PLC status stands for the
                // whole fixture.
                dev = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
            }
            // When disconnected or when the device is missing, `plc` stays null and the handler
            // still continues. The row, oven and cavity columns are therefore still filled, and
            // the PLC helpers receive null.
            if (dev != null)
            {
                plc = dev.PlcMiniCellStatus;
            }

            switch (col.ColType)
            {
                case Common.PlcStatus.type.OvenID:
                    GetOvenID(fix, e);
                    break;
                // In this layout the fixture index is simply the 1-based grid row.
                case Common.PlcStatus.type.FixIndex:
                    e.Value = e.RowIndex + 1;
                    break;
                case Common.PlcStatus.type.CavityID:
                    CavityID(fix, e);
                    break;
                case Common.PlcStatus.type.FixOnline:
                    OnCC_1200FixOnlineCellValueNeed(cell, e);
                    break;
                case Common.PlcStatus.type.Line_Mode:
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.Line_State:
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.FixIC_AG:
                    OnMiniCellFixIcOrAg(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixClose:
                    OnMiniCellFixOpenOrClose(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixMaterial:
                    OnMiniCellFixHaveMaterial(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixReq:
                    OnMiniCellFixReq(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixMove1:
                    OnMiniCellFixMove1(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixMove2:
                    OnCC_1200FixMove2(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixShield:
                    OnMiniCellFixShield(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixTemperature:
                    OnMiniCellFixTemp(plc, cell, e);
                    break;
                case Common.PlcStatus.type.FixFormStat:
                    OnCC_1200FixFormStatus(plc, cell, e, fix);
                    break;
                case Common.PlcStatus.type.FixFinish1:
                    OnCC_1200FixFinish1(plc, cell, e, fix);
                    break;
                case Common.PlcStatus.type.FiveVErr:
                    OnCC_1200Fix5VErr(plc, cell, e, fix);
                    break;
                case Common.PlcStatus.type.ChlShield:
                    OnCC_1200FixLayerShield(plc, cell, e, fix);
                    break;
                case Common.PlcStatus.type.FixChlErr:
                    OnCC_1200FixChlErr(plc, cell, e, fix);
                    break;
                case Common.PlcStatus.type.FixFanState:
                    OnCC_1200FixFanState(plc, cell, e, fix);
                    break;
                // Unhandled column types leave the cell value unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 柜号
        /// </summary>
        private void GetOvenID(AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Fixtures are numbered from 1 and grouped `FixCountEachPlc` per cabinet, so the
            // cabinet is the zero-based quotient plus one. With 6 per PLC, fixture 8 gives 7/6+1 =
            // cabinet 2 and fixture 6 gives 5/6+1 = cabinet 1.
            e.Value = (fix.FixtureID - 1) / _autoLine.Config.FixCountEachPlc + 1;
        }

        /// <summary>
        /// 库位号
        /// </summary>
        private void CavityID(AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The cavity is the 1-based position within the cabinet. With 6 per PLC, fixture 8
            // gives 7%6+1 = 2 and fixture 6 gives 5%6+1 = 6.
            e.Value = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachPlc + 1;
        }

        /// <summary>
        /// 夹具在线状态
        /// </summary>
        private void OnCC_1200FixOnlineCellValueNeed(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string tip = string.Empty;
            // The disconnected and not-configured branches mainly choose the tooltip text. The
            // online check that follows always sets the style and value again.
            if (Client == null || !Client.Connected)
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                tip = Common.Resource.Resource.DisconServer;
            }
            else if (e.RowIndex >= _autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture)
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                tip = Common.Resource.Resource.FixNotConfig;
            }

            // The tip is passed by `ref` to the online check, and whatever text it holds
            // afterwards becomes the cell's tooltip below.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex), ref tip))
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
            cell.ToolTipText = tip;
        }
    }
}
